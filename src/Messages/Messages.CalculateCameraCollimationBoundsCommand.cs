/*
 * Carries a pair of double bounds for message port 18, written as the lower bound followed by the
 * upper bound with no other payload. It shares port 18 and its label with
 * CalculateCameraCollimationCalibrationCommand, the sequence-side record that carries a
 * TransferMode value and two frames instead of bounds. Read must consume the fields in the same
 * order Write emits them, and it records success or failure in Kind.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [MappingAttribute]
    internal class CalculateCameraCollimationBoundsCommand : ReadableValue<CalculateCameraCollimationBoundsCommand>
    {
        private DoubleValue lowerBound;

        private DoubleValue upperBound;

        public const byte CommandId = 18; //12H

        public DoubleValue LowerBound
        {
            get { return this.lowerBound; }
            set { this.lowerBound = value; }
        }

        public DoubleValue UpperBound
        {
            get { return this.upperBound; }
            set { this.upperBound = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "CalculateCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public CalculateCameraCollimationBoundsCommand()
            : base()
        {
            // The parameterless constructor gives both bounds fresh DoubleValue instances, so
            // Write has an object to call Write on for each field.
            this.lowerBound = new DoubleValue();
            this.upperBound = new DoubleValue();
        }

        /// <summary>
        /// The given instances are stored as they are; passing null makes a later Write throw when
        /// it reaches that field.
        /// </summary>
        public CalculateCameraCollimationBoundsCommand(DoubleValue lowerBound, DoubleValue upperBound)
            : base()
        {
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The lower bound must go first because Read fills lowerBound before upperBound;
                // swapping one side only would exchange the two values.
                this.lowerBound.Write(writer);
                this.upperBound.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.lowerBound);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.upperBound);
                // Kind becomes Loaded only after both bounds were read; any exception sets it to
                // Faulted and is then rethrown to the caller.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
