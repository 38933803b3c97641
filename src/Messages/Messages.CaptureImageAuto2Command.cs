/*
 * Defines the message for port 21 with descriptor 10, whose whole payload is one TransferMode
 * value. Write emits it through SerializableObject.WriteEnum and Read decodes it with ReadEnum, so
 * the two must stay symmetric.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [SequenceAttribute]
    internal class CaptureImageAuto2Command : ValueRecord<CaptureImageAuto2Command>
    {
        private TransferMode calibration;

        public const byte CommandId = 21; //15H

        public TransferMode Calibration
        {
            get { return this.calibration; }
            set { this.calibration = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "CaptureImageAuto2"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)10); } }

        public CaptureImageAuto2Command()
            : base()
        {
            // Without an explicit argument, the mode starts as TransferMode.Idle.
            this.calibration = TransferMode.Idle;
        }

        public CaptureImageAuto2Command(TransferMode calibration)
            : base()
        {
            this.calibration = calibration;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Nothing else is written, so the reader on the other side expects exactly one
                // encoded enum for this port.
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
                // Loaded is recorded only once the enum has been decoded; a failed decode sets
                // Kind to Faulted and rethrows the same exception.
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
