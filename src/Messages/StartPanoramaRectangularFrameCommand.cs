/*
 * Obsolete request under opcode 47 that describes a rectangular frame by a SourceKind and two
 * PairContainer corners. The wire layout is the enum first, written and read with
 * SerializableObject's enum helpers, then corner1 and corner2, each serialized by its own Write
 * and restored with TypeCodes.ReadInstance. Read marks the packet Loaded only after all three
 * parts are consumed.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Sequence]
    internal class StartPanoramaRectangularFrameCommand : ValueRecord<StartPanoramaRectangularFrameCommand>
    {
        private SourceKind frameKind;

        private PairContainer corner1;

        private PairContainer corner2;

        public const byte OpCode = 47;

        public StartPanoramaRectangularFrameCommand()
        {
            this.frameKind = default(SourceKind);
            // Both corners get new PairContainer instances, so a command built with this
            // constructor can be written without null checks.
            this.corner1 = new PairContainer();
            this.corner2 = new PairContainer();
        }

        /// <summary>
        /// The corners are stored as given. Nothing here orders or compares them, so which corner
        /// is which is up to the caller.
        /// </summary>
        public StartPanoramaRectangularFrameCommand(SourceKind frameKind, PairContainer corner1, PairContainer corner2)
        {
            this.frameKind = frameKind;
            this.corner1 = corner1;
            this.corner2 = corner2;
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

        public PairContainer Corner1
        {
            get
            {
                return this.corner1;
            }
            set
            {
                this.corner1 = value;
            }
        }

        public PairContainer Corner2
        {
            get
            {
                return this.corner2;
            }
            set
            {
                this.corner2 = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StartPanoramaRectangularFrame";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The sequence of enum, corner1, corner2 must match Read exactly; writing corner2
                // first would make the receiver treat it as corner1.
                SerializableObject.WriteEnum<SourceKind>(this.frameKind, writer);
                this.corner1.Write(writer);
                this.corner2.Write(writer);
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
                this.frameKind = (SourceKind)SerializableObject.ReadEnum<SourceKind>(reader);
                TypeCodes.ReadInstance<PairContainer>(reader, out this.corner1);
                TypeCodes.ReadInstance<PairContainer>(reader, out this.corner2);
                this.Kind = PacketKind.Loaded;
            }
            catch (global::System.Exception)
            {
                // A failure while reading either corner leaves frameKind already updated from this
                // stream when Faulted is set.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
