/*
 * Describes message code 0x12, labeled SetVideoEncoderSettings, at Level 0x33 with Descriptor 0
 * and no payload: Write emits nothing and Read only marks the record Loaded, setting Faulted and
 * rethrowing if that fails.
 */
namespace Messages
{
    using System;
    using System.ComponentModel;
    using System.IO;

    [Mapping]
    internal class SetVideoEncoderSettingsMessage : ReadableValue<SetVideoEncoderSettingsMessage>
    {
        public const byte MessageCode = 0x12;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => MessageCode;

        public override string Label => "SetVideoEncoderSettings";

        public override byte Level => 0x33;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// No body bytes are written for this message.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                base.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                base.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
