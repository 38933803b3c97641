/*
 * Carries two PairContainer fields for command 67, level 14 and descriptor 0. Write serializes
 * primary before secondary, and Read parses them in that same order. Kind becomes Loaded once both
 * containers are read, or Faulted before the exception is rethrown. It shares command 67 and its
 * label with CollimationCalculationMessage, whose fields are DoubleValue instead, and it derives
 * from ValueRecord where that class uses ReadableValue.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class CollimationCalculationRequest : ValueRecord<CollimationCalculationRequest>
    {
        private PairContainer primary;

        private PairContainer secondary;

        public const byte CommandId = 67;

        /// <summary>
        /// A request built here writes two newly constructed PairContainer values.
        /// </summary>
        public CollimationCalculationRequest()
        {
            primary = new PairContainer();
            secondary = new PairContainer();
        }

        public CollimationCalculationRequest(PairContainer primary, PairContainer secondary)
        {
            this.primary = primary;
            this.secondary = secondary;
        }

        public PairContainer Primary
        {
            get
            {
                return primary;
            }
            set
            {
                primary = value;
            }
        }

        public PairContainer Secondary
        {
            get
            {
                return secondary;
            }
            set
            {
                secondary = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "CalculateLaserPointerCollimationCalibration";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// Each container writes itself in turn and no header is added here, so the byte count is
        /// what the two containers produce.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                primary.Write(writer);
                secondary.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Reads must follow Write's order; reversing them would put the first serialized
                // container into secondary.
                TypeCodes.ReadInstance(reader, out primary);
                TypeCodes.ReadInstance(reader, out secondary);
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
