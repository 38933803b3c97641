/*
 * Request message with an empty payload, sent under opcode 41, the same opcode as
 * CalculateTrackerCollimationErrorResponse, so the two form a request and reply pair. Write emits
 * no bytes and Read consumes none; Read only marks the packet as loaded.
 */
namespace Messages
{
    [Sequence]
    internal class CalculateTrackerCollimationErrorCommand : ValueRecord<CalculateTrackerCollimationErrorCommand>
    {
        public const byte OpCode = 41;

        public CalculateTrackerCollimationErrorCommand()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "CalculateTrackerCollimationError";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// With no fields, a successful read just sets Kind to Loaded, and the length argument has
        /// no effect.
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
