/*
 * Describes the GetFirmwareVersion command on port 0x72. Its body is a byte, an ASCII string, a
 * MarkerRecord, a 32-bit status and a list of StatusMessage items. Write emits them in that order
 * through each value's own Write. Read refills the fields in the same order through
 * TypeCodes.ReadInto and marks the packet Loaded. If an exception occurs, Kind becomes Faulted
 * before the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Mapping]
    internal class FirmwareVersionCommand : ReadableValue<FirmwareVersionCommand>
    {
        private ByteValue payload;
        private AsciiStringValue deviceInfo;
        private MarkerRecord versionInfo;
        private UInt32Value status;
        private ItemList<StatusMessage> responses;
        /// <summary>
        /// The port code of this message; Port returns it.
        /// </summary>
        public const byte CommandCode = 0x72;

        public ByteValue Payload
        {
            get => payload;
            set => payload = value;
        }

        public AsciiStringValue DeviceInfo
        {
            get => deviceInfo;
            set => deviceInfo = value;
        }

        public MarkerRecord VersionInfo
        {
            get => versionInfo;
            set => versionInfo = value;
        }

        public UInt32Value Status
        {
            get => status;
            set => status = value;
        }

        /// <summary>
        /// The array view is converted through ItemList's cast operators, and assigning it replaces
        /// the stored list.
        /// </summary>
        public StatusMessage[] Responses
        {
            get => (StatusMessage[])responses;
            set => responses = (ItemList<StatusMessage>)value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;
        public override byte Port => CommandCode;
        public override string Label => "GetFirmwareVersion";
        public override byte Level => 1;
        /// <summary>
        /// Descriptor 3 sets this command apart from the port 0x74 messages, which use descriptor
        /// 2.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)3;

        /// <summary>
        /// Every field gets a fresh value, so a command built this way can be written straight
        /// away.
        /// </summary>
        public FirmwareVersionCommand()
        {
            payload = new ByteValue();
            deviceInfo = new AsciiStringValue();
            versionInfo = new MarkerRecord();
            status = new UInt32Value();
            responses = new ItemList<StatusMessage>();
        }

        public FirmwareVersionCommand(ByteValue payload, AsciiStringValue deviceInfo, MarkerRecord versionInfo, UInt32Value status, ItemList<StatusMessage> responses)
        {
            this.payload = payload;
            this.deviceInfo = deviceInfo;
            this.versionInfo = versionInfo;
            this.status = status;
            this.responses = responses;
        }

        /// <summary>
        /// This sequence is the body layout and must stay in step with Read field for field.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                payload.Write(writer);
                deviceInfo.Write(writer);
                versionInfo.Write(writer);
                status.Write(writer);
                responses.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The length argument is not used. If a later field fails, the earlier fields keep their
        /// newly read values and Kind is set to Faulted.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto(reader, out payload);
                TypeCodes.ReadInto(reader, out deviceInfo);
                TypeCodes.ReadInto(reader, out versionInfo);
                TypeCodes.ReadInto(reader, out status);
                TypeCodes.ReadInto(reader, out responses);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
