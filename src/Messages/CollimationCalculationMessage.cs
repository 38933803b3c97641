/*
 * Carries two DoubleValue fields for command 67, level 14 and descriptor 0. Write emits primary,
 * then secondary, and Read parses them back in the same order. Read sets Kind to Loaded only after
 * both values are in, and to Faulted before rethrowing if either read throws.
 * CollimationCalculationRequest uses the same command and label, but it carries PairContainer
 * fields and derives from ValueRecord instead of ReadableValue.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class CollimationCalculationMessage : ReadableValue<CollimationCalculationMessage>
    {
        private DoubleValue primary;

        private DoubleValue secondary;

        public const byte CommandId = 67;

        /// <summary>
        /// Both fields start as new DoubleValue instances, so a message built here writes their
        /// default contents.
        /// </summary>
        public CollimationCalculationMessage()
        {
            primary = new DoubleValue();
            secondary = new DoubleValue();
        }

        public CollimationCalculationMessage(DoubleValue primary, DoubleValue secondary)
        {
            this.primary = primary;
            this.secondary = secondary;
        }

        public DoubleValue Primary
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

        public DoubleValue Secondary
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
                // This order must match Write, because reading secondary first would swap the two
                // values on a round trip.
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
