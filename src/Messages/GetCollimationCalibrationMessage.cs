/*
 * Carries two DoubleValue fields for command 69, level 14 and descriptor 0. Write emits primary,
 * then secondary, and Read parses them in the same order, setting Kind to Loaded after both or to
 * Faulted before rethrowing. GetCollimationCalibrationRequest shares the command and label but has
 * no fields, so only this class of the pair carries data.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class GetCollimationCalibrationMessage : ReadableValue<GetCollimationCalibrationMessage>
    {
        private DoubleValue primary;

        private DoubleValue secondary;

        public const byte CommandId = 69;

        /// <summary>
        /// Both fields start as new DoubleValue instances, so an unfilled message still writes two
        /// values.
        /// </summary>
        public GetCollimationCalibrationMessage()
        {
            primary = new DoubleValue();
            secondary = new DoubleValue();
        }

        public GetCollimationCalibrationMessage(DoubleValue primary, DoubleValue secondary)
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

        public override string Label => "GetLaserPointerCollimationCalibration";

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
                // The order must mirror Write; if either read throws, Kind is left as Faulted and
                // the caller sees the exception.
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
