/*
 * Request under opcode 43 with no payload; the matching GetTrackerCollimationErrorResponse carries
 * the collimation error back. Write is empty, and Read reads nothing and sets Kind to Loaded.
 */
namespace Messages
{
    [Sequence]
    internal class GetTrackerCollimationErrorCommand : ValueRecord<GetTrackerCollimationErrorCommand>
    {
        public const byte OpCode = 43;

        public GetTrackerCollimationErrorCommand()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "GetTrackerCollimationError";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// The length argument goes unused because no bytes belong to this message, so this method
        /// leaves the reader's position where it was.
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
