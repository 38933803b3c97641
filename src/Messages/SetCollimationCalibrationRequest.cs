using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Carries two DoubleValue fields for command 68, level 14 and descriptor 0. Write emits
    /// primary before secondary, and Read parses them back in that same order. Kind becomes Loaded
    /// only after both are read, and Faulted before any read failure is rethrown.
    /// SetCollimationCalibrationMessage shares the command and label but has no body, so only this
    /// class of the pair carries the two values.
    /// </summary>
    [Sequence]
    internal class SetCollimationCalibrationRequest : ValueRecord<SetCollimationCalibrationRequest>
    {
        private DoubleValue primary;

        private DoubleValue secondary;

        public const byte CommandId = 68;

        /// <summary>
        /// Both fields start as new DoubleValue instances, so a request built here writes two
        /// default values until Primary and Secondary are set.
        /// </summary>
        public SetCollimationCalibrationRequest()
        {
            primary = new DoubleValue();
            secondary = new DoubleValue();
        }

        public SetCollimationCalibrationRequest(DoubleValue primary, DoubleValue secondary)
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

        public override string Label => "SetLaserPointerCollimationCalibration";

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
                // The order must mirror Write; swapping these reads would load the first
                // serialized value into secondary.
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
