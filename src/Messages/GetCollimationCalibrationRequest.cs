/*
 * Describes command 69 with no body: Write emits no bytes and Read consumes none, only marking
 * Kind as Loaded. The two DoubleValue fields for this command live in
 * GetCollimationCalibrationMessage, which has the same command, label, level and descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetCollimationCalibrationRequest : ValueRecord<GetCollimationCalibrationRequest>
    {
        public const byte CommandId = 69;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "GetLaserPointerCollimationCalibration";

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
