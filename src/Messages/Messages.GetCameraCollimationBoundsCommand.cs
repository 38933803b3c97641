/*
 * Mapping-side message for port 15 that holds a lower and an upper double bound, written and read
 * in that order. It shares port 15 and the label GetCameraCollimationCalibration with
 * GetCameraCollimationCalibrationCommand, whose payload is only a TransferMode value. Read records
 * its outcome in Kind, so callers can tell a decoded packet from a failed one.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [MappingAttribute]
    internal class GetCameraCollimationBoundsCommand : ReadableValue<GetCameraCollimationBoundsCommand>
    {
        private DoubleValue lowerBound;

        private DoubleValue upperBound;

        public const byte CommandId = 15; //0FH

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

        public override string Label { get { return "GetCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public GetCameraCollimationBoundsCommand()
            : base()
        {
            // The lower bound is built from an explicit 0, while the upper bound uses the
            // parameterless DoubleValue constructor.
            this.lowerBound = new DoubleValue(0d);
            this.upperBound = new DoubleValue();
        }

        public GetCameraCollimationBoundsCommand(DoubleValue lowerBound, DoubleValue upperBound)
            : base()
        {
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The lower bound goes first, and Read relies on this order when it fills
                // lowerBound and then upperBound.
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
                // Kind turns Loaded only after both bounds were read; an exception from either
                // read sets Faulted and is rethrown.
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
