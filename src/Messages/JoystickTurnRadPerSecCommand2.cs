/*
 * Request under opcode 45 carrying two DoubleValue turn rates, first and then second. Write emits
 * the first rate's bytes followed by the second's, and Read consumes them in the same order, so in
 * this class only position in the stream tells the two apart. Its reply,
 * JoystickTurnRadPerSecResponse, has no payload.
 */
namespace Messages
{
    [Sequence]
    internal class JoystickTurnRadPerSecCommand2 : ValueRecord<JoystickTurnRadPerSecCommand2>
    {
        private DoubleValue firstTurnRate;

        private DoubleValue secondTurnRate;

        public const byte OpCode = 45;

        public JoystickTurnRadPerSecCommand2()
        {
            this.firstTurnRate = new DoubleValue();
            this.secondTurnRate = new DoubleValue();
        }

        /// <summary>
        /// Arguments are stored without checks. A null rate would make Write throw when it calls
        /// Write on that field.
        /// </summary>
        public JoystickTurnRadPerSecCommand2(DoubleValue firstTurnRate, DoubleValue secondTurnRate)
        {
            this.firstTurnRate = firstTurnRate;
            this.secondTurnRate = secondTurnRate;
        }

        public DoubleValue FirstTurnRate
        {
            get
            {
                return this.firstTurnRate;
            }
            set
            {
                this.firstTurnRate = value;
            }
        }

        public DoubleValue SecondTurnRate
        {
            get
            {
                return this.secondTurnRate;
            }
            set
            {
                this.secondTurnRate = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "JoystickTurnRadPerSec";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // Order matters here. If a first rate of 0.5 and a second of -0.2 are written, the
                // receiver puts 0.5 into firstTurnRate and -0.2 into secondTurnRate only because
                // Read follows this same sequence.
                this.firstTurnRate.Write(writer);
                this.secondTurnRate.Write(writer);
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
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.firstTurnRate);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.secondTurnRate);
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
