/*
 * Obsolete request under opcode 49 with no payload, answered by the equally empty
 * StopPanoramaResponse. Write does nothing, and Read sets Kind to Loaded without consuming bytes.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Sequence]
    internal class StopPanoramaCommand : ValueRecord<StopPanoramaCommand>
    {
        public const byte OpCode = 49;

        public StopPanoramaCommand()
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
        /// Nothing in the stream is touched, so length plays no part; any exception marks Faulted
        /// and is rethrown.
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
