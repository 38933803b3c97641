/*
 * Obsolete empty reply to opcode 48, paired with StartPanoramaPolygonalFrameCommand. It carries no
 * fields, so Write is empty and Read only records Kind as Loaded.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Mapping]
    internal class StartPanoramaPolygonalFrameResponse : ReadableValue<StartPanoramaPolygonalFrameResponse>
    {
        public const byte OpCode = 48;

        public StartPanoramaPolygonalFrameResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StartPanoramaPolygonalFrame";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Nothing is read, so the length argument has no effect; Faulted is set on any exception
        /// before it is rethrown.
        /// </summary>
        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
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
