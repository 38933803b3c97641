/*
 * Mapping-side message for port 16 with descriptor 7 and an empty payload. Write emits nothing and
 * Read takes no bytes from the reader, so a successful Read only sets Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [MappingAttribute]
    internal class SetPanoramaModeCommand2 : ReadableValue<SetPanoramaModeCommand2>
    {
        public const byte CommandId = 16; //10H

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "SetPanoramaMode"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)7); } }

        /// <summary>
        /// No payload bytes are written for this message.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Nothing is decoded here, so the packet is marked Loaded straight away.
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
