/*
 * Reply to opcode 46 that carries six DoubleValue limits, one per axis, either built fresh by
 * default or supplied through the constructor or the property setters. Write streams the six
 * values in the fixed order one through six, and Read pulls them back in that same order before
 * marking the packet Loaded. Nothing in this class tags the values, so their position in the
 * stream is what pairs each value with its axis.
 */
namespace Messages
{
    [Mapping]
    internal class GetInstrumentLimitsV2Response : ReadableValue<GetInstrumentLimitsV2Response>
    {
        /// <summary>
        /// The parameterless constructor gives each of the six axis fields a new DoubleValue. The
        /// six-argument constructor stores whatever it is passed, null included.
        /// </summary>
        private DoubleValue axisOneLimits;

        private DoubleValue axisTwoLimits;

        private DoubleValue axisThreeLimits;

        private DoubleValue axisFourLimits;

        private DoubleValue axisFiveLimits;

        private DoubleValue axisSixLimits;

        public const byte OpCode = 46;

        public GetInstrumentLimitsV2Response()
        {
            this.axisOneLimits = new DoubleValue();
            this.axisTwoLimits = new DoubleValue();
            this.axisThreeLimits = new DoubleValue();
            axisFourLimits = new DoubleValue();
            axisFiveLimits = new DoubleValue();
            this.axisSixLimits = new DoubleValue();
        }

        /// <summary>
        /// Arguments map one to one onto axes one to six. Passing them in the wrong position
        /// silently swaps limits on the wire, because nothing here checks them.
        /// </summary>
        public GetInstrumentLimitsV2Response(DoubleValue axisOneLimits, DoubleValue axisTwoLimits, DoubleValue axisThreeLimits, DoubleValue axisFourLimits, DoubleValue axisFiveLimits, DoubleValue axisSixLimits)
        {
            this.axisOneLimits = axisOneLimits;
            this.axisTwoLimits = axisTwoLimits;
            this.axisThreeLimits = axisThreeLimits;
            this.axisFourLimits = axisFourLimits;
            this.axisFiveLimits = axisFiveLimits;
            this.axisSixLimits = axisSixLimits;
        }

        public DoubleValue AxisOneLimits
        {
            get
            {
                return this.axisOneLimits;
            }
            set
            {
                this.axisOneLimits = value;
            }
        }

        public DoubleValue AxisTwoLimits
        {
            get
            {
                return this.axisTwoLimits;
            }
            set
            {
                this.axisTwoLimits = value;
            }
        }

        public DoubleValue AxisThreeLimits
        {
            get
            {
                return this.axisThreeLimits;
            }
            set
            {
                this.axisThreeLimits = value;
            }
        }

        public DoubleValue AxisFourLimits
        {
            get
            {
                return axisFourLimits;
            }
            set
            {
                axisFourLimits = value;
            }
        }

        public DoubleValue AxisFiveLimits
        {
            get
            {
                return axisFiveLimits;
            }
            set
            {
                axisFiveLimits = value;
            }
        }

        public DoubleValue AxisSixLimits
        {
            get
            {
                return this.axisSixLimits;
            }
            set
            {
                this.axisSixLimits = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "GetInstrumentLimitsV2";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// The write order here must match the read order below. For example, axis one's value is
        /// the first DoubleValue in the stream, so writing axis two first would make the receiver
        /// store it as axis one.
        /// </summary>
        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this.axisOneLimits.Write(writer);
                this.axisTwoLimits.Write(writer);
                this.axisThreeLimits.Write(writer);
                axisFourLimits.Write(writer);
                axisFiveLimits.Write(writer);
                this.axisSixLimits.Write(writer);
            }
            catch (global::System.Exception)
            {
                // The catch rethrows unchanged and, unlike Read, does not touch Kind.
                throw;
            }
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
                // Each call assigns its field through out. A failure partway therefore leaves the
                // earlier axes already replaced and the later ones unread when Faulted is set.
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.axisOneLimits);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.axisTwoLimits);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.axisThreeLimits);
                TypeCodes.ReadInstance<DoubleValue>(reader, out axisFourLimits);
                TypeCodes.ReadInstance<DoubleValue>(reader, out axisFiveLimits);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.axisSixLimits);
                // Kind becomes Loaded only after all six reads succeed.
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
