/*
 * Sequence-side message for port 19 that carries a TransferMode value, then a lower and an upper
 * double bound. Write emits the enum through SerializableObject.WriteEnum followed by each bound's
 * own Write. Read decodes the same three fields in the same order before it sets Kind.
 * SetCameraCollimationCalibrationEmptyCommand uses the same port and label with an empty payload.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [SequenceAttribute]
    internal class SetCameraCollimationCalibrationCommand : ValueRecord<SetCameraCollimationCalibrationCommand>
    {
        private TransferMode calibration;

        private DoubleValue lowerBound;

        private DoubleValue upperBound;

        public const byte CommandId = 19; //13H

        public TransferMode Calibration
        {
            get { return this.calibration; }
            set { this.calibration = value; }
        }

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

        public override string Label { get { return "SetCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public SetCameraCollimationCalibrationCommand()
            : base()
        {
            // The default state is TransferMode.Idle with two new DoubleValue bounds, so Write has
            // an object for each field.
            this.calibration = TransferMode.Idle;
            this.lowerBound = new DoubleValue();
            this.upperBound = new DoubleValue();
        }

        public SetCameraCollimationCalibrationCommand(TransferMode calibration, DoubleValue lowerBound, DoubleValue upperBound)
            : base()
        {
            this.calibration = calibration;
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The field order is enum, lower bound, upper bound; changing it here without the
                // same change in Read shifts every field that follows.
                SerializableObject.WriteEnum<TransferMode>(this.calibration, writer);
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
                this.calibration = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.lowerBound);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.upperBound);
                // Loaded is set only after all three fields decode; any exception marks the record
                // Faulted and is rethrown unchanged.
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
