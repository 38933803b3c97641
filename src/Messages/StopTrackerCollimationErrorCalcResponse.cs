/*
 * Empty reply to opcode 42 acknowledging StopTrackerCollimationErrorCalcCommand. Write emits
 * nothing, and Read marks the packet Loaded without consuming bytes.
 */
namespace Messages
{
    [Mapping]
    internal class StopTrackerCollimationErrorCalcResponse : ReadableValue<StopTrackerCollimationErrorCalcResponse>
    {
        public const byte OpCode = 42;

        public StopTrackerCollimationErrorCalcResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        /// <summary>
        /// The label is the same as the command's for opcode 42, so request and reply are reported
        /// under one name.
        /// </summary>
        public override string Label => "StopTrackerCollimationErrorCalc";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (global::System.Exception)
            {
                // Faulted is set before the rethrow so that Kind records the failure.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
