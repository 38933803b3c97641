/*
 * Represents command 68 with no body: Write emits nothing, and Read consumes nothing but still
 * sets Kind to Loaded. The two DoubleValue fields for this command live in
 * SetCollimationCalibrationRequest, which has the same command, label, level and descriptor but
 * derives from ValueRecord.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class SetCollimationCalibrationMessage : ReadableValue<SetCollimationCalibrationMessage>
    {
        public const byte CommandId = 68;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "SetLaserPointerCollimationCalibration";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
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
