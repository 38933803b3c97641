/*
 * Sequence-side message for port 15 whose payload is a single TransferMode value, encoded with
 * SerializableObject.WriteEnum and decoded with ReadEnum. It shares its port and label with
 * GetCameraCollimationBoundsCommand, which carries two double bounds instead.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [SequenceAttribute]
    internal class GetCameraCollimationCalibrationCommand : ValueRecord<GetCameraCollimationCalibrationCommand>
    {
        private TransferMode calibration;

        public const byte CommandId = 15; //0FH

        public TransferMode Calibration
        {
            get { return this.calibration; }
            set { this.calibration = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "GetCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public GetCameraCollimationCalibrationCommand()
            : base()
        {
            // A default instance carries TransferMode.Idle.
            this.calibration = TransferMode.Idle;
        }

        public GetCameraCollimationCalibrationCommand(TransferMode calibration)
            : base()
        {
            this.calibration = calibration;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.calibration, writer);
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
                // Kind is set to Loaded after the enum decodes; on failure it becomes Faulted and
                // the original exception propagates to the caller.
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
