/*
 * Obsolete empty reply to opcode 49, matching StopPanoramaCommand. Write and Read carry no data,
 * and a successful Read only sets Kind to Loaded.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Mapping]
    internal class StopPanoramaResponse : ReadableValue<StopPanoramaResponse>
    {
        public const byte OpCode = 49;

        public StopPanoramaResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StopPanorama";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// No bytes are read whatever the length, and Faulted is recorded before any exception is
        /// rethrown.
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
