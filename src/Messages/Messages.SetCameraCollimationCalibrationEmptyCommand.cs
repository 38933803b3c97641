using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Mapping-side message for port 19 with no payload: Write emits nothing and Read consumes no
    /// bytes from the reader. It shares port 19 and its label with
    /// SetCameraCollimationCalibrationCommand, which carries a mode and two bounds.
    /// </summary>
    [MappingAttribute]
    internal class SetCameraCollimationCalibrationEmptyCommand : ReadableValue<SetCameraCollimationCalibrationEmptyCommand>
    {
        public const byte CommandId = 19; //13H

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "SetCameraCollimationCalibration"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // With nothing to decode, every call to Read marks the packet Loaded.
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
