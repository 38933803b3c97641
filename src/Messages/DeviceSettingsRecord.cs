/*
 * Holds a data record with type id 0xFD01 made of a Unicode header string, a 32-bit settings
 * value, a ChannelInfo2 and a ChannelSettings. The header and settings serialize through their own
 * Write and through TypeCodes.ReadInto. The last two go through SerializableObject.WriteObject and
 * ReadObject, and Read casts each result back. Read and Write keep the same order. Kind ends as
 * Loaded after a full read, or as Faulted before the exception is rethrown. Equals compares all
 * four fields when the other object is exactly this type.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class DeviceSettingsRecord : SerializableValue
    {
        private UnicodeStringValue header;
        private UInt32Value settings;
        private ChannelInfo2 channel;
        private ChannelSettings mode;
        /// <summary>
        /// The type code of this message; TypeId returns it.
        /// </summary>
        public const ushort RecordId = 0xFD01;

        public UnicodeStringValue Header
        {
            get => header;
            set => header = value;
        }

        public UInt32Value Settings
        {
            get => settings;
            set => settings = value;
        }

        public ChannelInfo2 Channel
        {
            get => channel;
            set => channel = value;
        }

        public ChannelSettings Mode
        {
            get => mode;
            set => mode = value;
        }

        public override ushort TypeId => RecordId;

        /// <summary>
        /// Channel and mode start at the named members None and NoChange, while header and settings
        /// get freshly constructed values.
        /// </summary>
        public DeviceSettingsRecord()
        {
            header = new UnicodeStringValue();
            settings = new UInt32Value();
            channel = ChannelInfo2.None;
            mode = ChannelSettings.NoChange;
        }

        public DeviceSettingsRecord(UnicodeStringValue header, UInt32Value settings, ChannelInfo2 channel, ChannelSettings mode)
        {
            this.header = header;
            this.settings = settings;
            this.channel = channel;
            this.mode = mode;
        }

        /// <summary>
        /// A constant hash stays consistent with the field-based Equals for any field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an object of exactly this type is compared field by field; any other type,
            // including a derived one, goes to base.Equals.
            if (obj.GetType() == typeof(DeviceSettingsRecord))
            {
                DeviceSettingsRecord other = (DeviceSettingsRecord)obj;
                if (!header.Equals(other.header))
                {
                    return false;
                }

                if (!settings.Equals(other.settings))
                {
                    return false;
                }

                if (!channel.Equals(other.channel))
                {
                    return false;
                }

                if (!mode.Equals(other.mode))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// A null left equals only a null right. Otherwise the result comes from Equals, which
        /// returns false when right is null.
        /// </summary>
        public static bool operator ==(DeviceSettingsRecord left, DeviceSettingsRecord right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }

            if ((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        public static bool operator !=(DeviceSettingsRecord left, DeviceSettingsRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                settings.Write(writer);
                // These two fields use the generic object helpers, so Read must call ReadObject
                // with the same type arguments at the same positions.
                SerializableObject.WriteObject<ChannelInfo2>(channel, writer);
                SerializableObject.WriteObject<ChannelSettings>(mode, writer);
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
                TypeCodes.ReadInto(reader, out header);
                TypeCodes.ReadInto(reader, out settings);
                channel = (ChannelInfo2)SerializableObject.ReadObject<ChannelInfo2>(reader);
                mode = (ChannelSettings)SerializableObject.ReadObject<ChannelSettings>(reader);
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
