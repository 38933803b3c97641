/*
 * Request under opcode 44 that sends one SlotPair as the collimation error to set, the same
 * single-field layout GetTrackerCollimationErrorResponse uses for opcode 43. Write hands the
 * stream to the SlotPair, and Read restores it through TypeCodes.ReadInstance and then marks the
 * packet Loaded. The reply, SetTrackerCollimationErrorResponse, is empty.
 */
namespace Messages
{
    [Sequence]
    internal class SetTrackerCollimationErrorCommand : ValueRecord<SetTrackerCollimationErrorCommand>
    {
        private SlotPair collimationError;

        public const byte OpCode = 44;

        public SetTrackerCollimationErrorCommand()
        {
            // A new SlotPair is supplied here so that Write has an instance to call even when no
            // value was set.
            this.collimationError = new SlotPair();
        }

        public SetTrackerCollimationErrorCommand(SlotPair collimationError)
        {
            this.collimationError = collimationError;
        }

        public SlotPair CollimationError
        {
            get
            {
                return this.collimationError;
            }
            set
            {
                this.collimationError = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "SetTrackerCollimationError";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this.collimationError.Write(writer);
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
                // Read replaces the field with whatever ReadInstance produces. On an exception
                // Kind becomes Faulted and the exception is rethrown.
                TypeCodes.ReadInstance<SlotPair>(reader, out this.collimationError);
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
