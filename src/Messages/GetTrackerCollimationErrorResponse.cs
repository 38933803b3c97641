/*
 * Reply to opcode 43 holding one SlotPair as the collimation error. Write delegates to the
 * SlotPair's own Write, and Read fills the field through TypeCodes.ReadInstance before marking the
 * packet Loaded. The wire layout is therefore exactly that of a single SlotPair, the same
 * single-field layout SetTrackerCollimationErrorCommand uses under opcode 44.
 */
namespace Messages
{
    [Mapping]
    internal class GetTrackerCollimationErrorResponse : ReadableValue<GetTrackerCollimationErrorResponse>
    {
        private SlotPair collimationError;

        public const byte OpCode = 43;

        public GetTrackerCollimationErrorResponse()
        {
            this.collimationError = new SlotPair();
        }

        /// <summary>
        /// Stores the given SlotPair as is. A null argument is kept and would make Write throw when
        /// it calls Write on the field.
        /// </summary>
        public GetTrackerCollimationErrorResponse(SlotPair collimationError)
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

        public override string Label => "GetTrackerCollimationError";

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
                // If ReadInstance throws, Kind is set to Faulted before the exception propagates.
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
