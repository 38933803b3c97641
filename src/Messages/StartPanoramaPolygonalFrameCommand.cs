/*
 * Obsolete request under opcode 48 that sends a SourceKind frame kind followed by a list of
 * PairContainer vertices. Write emits the enum through SerializableObject and then lets the
 * ItemList write itself; Read takes them in the same order and marks the packet Loaded. The
 * Vertices property presents the list as an array by casting between ItemList and PairContainer[]
 * in both directions.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Sequence]
    internal class StartPanoramaPolygonalFrameCommand : ValueRecord<StartPanoramaPolygonalFrameCommand>
    {
        private SourceKind frameKind;

        private ItemList<PairContainer> vertices;

        public const byte OpCode = 48;

        public StartPanoramaPolygonalFrameCommand()
        {
            this.frameKind = default(SourceKind);
            // A new ItemList is created here, so Write meets a null list only if the second
            // constructor or the setter supplies one.
            this.vertices = new ItemList<PairContainer>();
        }

        public StartPanoramaPolygonalFrameCommand(SourceKind frameKind, ItemList<PairContainer> vertices)
        {
            this.frameKind = frameKind;
            this.vertices = vertices;
        }

        public SourceKind FrameKind
        {
            get
            {
                return this.frameKind;
            }
            set
            {
                this.frameKind = value;
            }
        }

        /// <summary>
        /// Both get and set pass through ItemList's explicit conversions to and from
        /// PairContainer[], so callers work with an array rather than the ItemList itself.
        /// </summary>
        public PairContainer[] Vertices
        {
            get
            {
                return (PairContainer[])this.vertices;
            }
            set
            {
                this.vertices = (ItemList<PairContainer>)value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StartPanoramaPolygonalFrame";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<SourceKind>(this.frameKind, writer);
                this.vertices.Write(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
                // The frame kind must come off the stream before the vertex list, because Write
                // put it first.
                this.frameKind = (SourceKind)SerializableObject.ReadEnum<SourceKind>(reader);
                TypeCodes.ReadInstance<ItemList<PairContainer>>(reader, out this.vertices);
                this.Kind = PacketKind.Loaded;
            }
            catch (global::System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
