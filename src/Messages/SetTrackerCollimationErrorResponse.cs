/*
 * Empty reply to opcode 44 acknowledging a set of the collimation error. Nothing is written or
 * read, and a successful Read only sets Kind to Loaded.
 */
namespace Messages
{
    [Mapping]
    internal class SetTrackerCollimationErrorResponse : ReadableValue<SetTrackerCollimationErrorResponse>
    {
        public const byte OpCode = 44;

        public SetTrackerCollimationErrorResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        /// <summary>
        /// The label matches SetTrackerCollimationErrorCommand's, so request and reply for opcode
        /// 44 carry the same name.
        /// </summary>
        public override string Label => "SetTrackerCollimationError";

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
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
