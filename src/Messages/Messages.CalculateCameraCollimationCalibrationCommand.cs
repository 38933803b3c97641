/*
 * Defines the sequence-side message on port 18, whose payload is a TransferMode value followed by
 * two PairContainer frames. Write emits the enum through SerializableObject.WriteEnum and then
 * each frame's own Write. Read decodes the same fields in the same order through ReadEnum and
 * TypeCodes.ReadInstance. CalculateCameraCollimationBoundsCommand uses the same port and label but
 * carries lower and upper bounds instead.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [SequenceAttribute]
    internal class CalculateCameraCollimationCalibrationCommand : ValueRecord<CalculateCameraCollimationCalibrationCommand>
    {
        private TransferMode calibration;

        private PairContainer firstFrame;

        private PairContainer secondFrame;

        public const byte CommandId = 18; //12H

        public TransferMode Calibration
        {
            get { return this.calibration; }
            set { this.calibration = value; }
        }

        public PairContainer FirstFrame
        {
            get { return this.firstFrame; }
            set { this.firstFrame = value; }
        }

        public PairContainer SecondFrame
        {
            get { return this.secondFrame; }
            set { this.secondFrame = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "CalculateCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public CalculateCameraCollimationCalibrationCommand()
            : base()
        {
            // A new record starts in TransferMode.Idle with two freshly created frame containers,
            // so Write has an object for each field.
            this.calibration = TransferMode.Idle;
            this.firstFrame = new PairContainer();
            this.secondFrame = new PairContainer();
        }

        public CalculateCameraCollimationCalibrationCommand(TransferMode calibration, PairContainer firstFrame, PairContainer secondFrame)
            : base()
        {
            this.calibration = calibration;
            this.firstFrame = firstFrame;
            this.secondFrame = secondFrame;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The enum must precede the frames because Read decodes it first; reordering here
                // alone would misalign every later field.
                SerializableObject.WriteEnum<TransferMode>(this.calibration, writer);
                this.firstFrame.Write(writer);
                this.secondFrame.Write(writer);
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
                // ReadEnum's result is cast back to TransferMode before it is stored.
                this.calibration = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<PairContainer>(reader, out this.firstFrame);
                TypeCodes.ReadInstance<PairContainer>(reader, out this.secondFrame);
                // Kind is set to Loaded only after all three fields decode; any exception marks
                // the record Faulted before it is rethrown unchanged.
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
