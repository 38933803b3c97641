/*
 * Request under opcode 42 with no payload. Serialization writes nothing, and Read only sets Kind
 * to Loaded; StopTrackerCollimationErrorCalcResponse answers it under the same opcode.
 */
namespace Messages
{
    [Sequence]
    internal class StopTrackerCollimationErrorCalcCommand : ValueRecord<StopTrackerCollimationErrorCalcCommand>
    {
        public const byte OpCode = 42;

        public StopTrackerCollimationErrorCalcCommand()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StopTrackerCollimationErrorCalc";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// The length argument is unused because no fields follow; the catch sets Faulted and
        /// rethrows.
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
