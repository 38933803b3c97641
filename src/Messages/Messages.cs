/*
 * Four binary-serializable message types are defined here. ChannelConfig, StreamConfig and
 * StreamGroup are SerializableValue types that report a fixed MessageId through TypeId, while
 * IssueVideoFrameRequest is a ValueKindOne that reports KindCode through Port. Each class writes
 * its fields in a fixed order in Write and reads them back in the same order in Read, so that
 * order is the binary layout and the two methods must change together. Read marks the instance
 * Loaded on success, or Faulted before rethrowing on failure. StreamGroup holds a list of
 * StreamConfig, so its layout includes StreamConfig's own.
 */
using System.IO;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Holds two Int32Value fields and a list of DoubleValue entries; a default instance starts
    /// with both integers at 0 and an empty list.
    /// </summary>
    [Data]
    internal class ChannelConfig : SerializableValue
    {
        private Int32Value header;
        private Int32Value body;
        /// <summary>
        /// Kept as an ItemList because Write, Read and IsEqualTo work on it; the Segments property
        /// converts it to and from an array by explicit casts.
        /// </summary>
        private ItemList<DoubleValue> segments;

        /// <summary>
        /// TypeId returns this constant, so every ChannelConfig reports the same id regardless of
        /// its contents.
        /// </summary>
        public const ushort MessageId = 6936;

        /// <summary>
        /// Builds every field so that Write and Equals can dereference them on a freshly built
        /// instance.
        /// </summary>
        public ChannelConfig()
        {
            this.header = new Int32Value(0);
            this.body = new Int32Value(0);
            this.segments = new ItemList<DoubleValue>();
        }

        /// <summary>
        /// Stores the three references exactly as given, with no checks or conversion.
        /// </summary>
        public ChannelConfig(Int32Value header, Int32Value body, ItemList<DoubleValue> segments)
        {
            this.header = header;
            this.body = body;
            this.segments = segments;
        }

        public Int32Value Header { get { return this.header; } set { this.header = value; } }
        public Int32Value Body { get { return this.body; } set { this.body = value; } }
        /// <summary>
        /// The public type is an array while the field stays an ItemList; both directions go
        /// through the ItemList casts.
        /// </summary>
        public DoubleValue[] Segments { get { return (DoubleValue[])this.segments; } set { this.segments = (ItemList<DoubleValue>)value; } }

        public override ushort TypeId { get { return MessageId; } }

        /// <summary>
        /// Every instance hashes to 0. This stays consistent with Equals, because equal objects
        /// always share a hash, but all instances collide in hash-based collections.
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>
        /// Needs an exact runtime type match, so an instance of a derived type falls through to
        /// base.Equals. Fields are compared in declaration order and the first mismatch returns
        /// false; the list is compared with IsEqualTo rather than Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(ChannelConfig))
            {
                var t = (ChannelConfig)obj;
                if (!this.header.Equals(t.header))
                {
                    return false;
                }
                if (!this.body.Equals(t.body))
                {
                    return false;
                }
                if (!this.segments.IsEqualTo(t.segments))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Both null gives true; only left null gives false; otherwise the result comes from
        /// left.Equals(right), which returns false for a null right. For example, x == null with a
        /// non-null x reaches Equals(null) and yields false.
        /// </summary>
        public static bool operator ==(ChannelConfig left, ChannelConfig right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        /// <summary>
        /// Defined as the negation of ==, so the null handling is identical.
        /// </summary>
        public static bool operator !=(ChannelConfig left, ChannelConfig right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes header, then body, then segments; Read consumes them in this same order. The
        /// catch rethrows unchanged, so any writer exception reaches the caller as is.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.body.Write(writer);
                this.segments.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads fields in Write's order and sets Kind to Loaded only after all three succeed. On
        /// an exception, Kind becomes Faulted and the exception is rethrown. Fields read before the
        /// failure keep their new values.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // ReadInstance assigns the field through the out parameter, replacing the previous
                // instance.
                TypeCodes.ReadInstance<Int32Value>(reader, out this.header);
                TypeCodes.ReadInstance<Int32Value>(reader, out this.body);
                TypeCodes.ReadInstance<ItemList<DoubleValue>>(reader, out this.segments);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Holds a byte, two UInt32 values, a bool, two doubles and two enum values (TransferMode and
    /// Priority).
    /// </summary>
    [Data]
    internal class StreamConfig : SerializableValue
    {
        private ByteValue clientInfo;
        private UInt32Value startTime;
        private UInt32Value endTime;
        private BoolValue resolution;
        private TransferMode codec;
        private DoubleValue primary;
        private DoubleValue secondary;
        private Priority format;

        public const ushort MessageId = 6937;

        public StreamConfig()
        {
            // The defaults give the two UInt32 fields the fixed values shown, and the enums start
            // at TransferMode.Idle and Priority.Low.
            this.clientInfo = new ByteValue();
            this.startTime = new UInt32Value(3296);
            this.endTime = new UInt32Value(2472);
            this.resolution = new BoolValue();
            this.codec = TransferMode.Idle;
            this.primary = new DoubleValue();
            this.secondary = new DoubleValue();
            this.format = Priority.Low;
        }

        /// <summary>
        /// Stores all eight arguments as given, in declaration order.
        /// </summary>
        public StreamConfig(ByteValue clientInfo, UInt32Value startTime, UInt32Value endTime, BoolValue resolution, TransferMode codec, DoubleValue primary, DoubleValue secondary, Priority format)
        {
            this.clientInfo = clientInfo;
            this.startTime = startTime;
            this.endTime = endTime;
            this.resolution = resolution;
            this.codec = codec;
            this.primary = primary;
            this.secondary = secondary;
            this.format = format;
        }

        public ByteValue ClientInfo { get { return this.clientInfo; } set { this.clientInfo = value; } }
        public UInt32Value StartTime { get { return this.startTime; } set { this.startTime = value; } }
        public UInt32Value EndTime { get { return this.endTime; } set { this.endTime = value; } }
        public BoolValue Resolution { get { return this.resolution; } set { this.resolution = value; } }
        public TransferMode Codec { get { return this.codec; } set { this.codec = value; } }
        public DoubleValue Primary { get { return this.primary; } set { this.primary = value; } }
        public DoubleValue Secondary { get { return this.secondary; } set { this.secondary = value; } }
        public Priority Format { get { return this.format; } set { this.format = value; } }

        public override ushort TypeId { get { return MessageId; } }

        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares all eight fields in order, returning false at the first difference.
            // resolution uses IsEqualTo; the enums and the other value fields use Equals.
            if (obj.GetType() == typeof(StreamConfig))
            {
                var t = (StreamConfig)obj;
                if (!this.clientInfo.Equals(t.clientInfo))
                {
                    return false;
                }
                if (!this.startTime.Equals(t.startTime))
                {
                    return false;
                }
                if (!this.endTime.Equals(t.endTime))
                {
                    return false;
                }
                if (!this.resolution.IsEqualTo(t.resolution))
                {
                    return false;
                }
                if (!this.codec.Equals(t.codec))
                {
                    return false;
                }
                if (!this.primary.Equals(t.primary))
                {
                    return false;
                }
                if (!this.secondary.Equals(t.secondary))
                {
                    return false;
                }
                if (!this.format.Equals(t.format))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Follows the same null rules as ChannelConfig: two nulls are equal, a null left with a
        /// non-null right is not, and anything else defers to Equals.
        /// </summary>
        public static bool operator ==(StreamConfig left, StreamConfig right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(StreamConfig left, StreamConfig right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The wire layout is clientInfo, startTime, endTime, resolution, codec, primary,
        /// secondary, format. The two enums go through WriteEnum instead of a value's own Write.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.clientInfo.Write(writer);
                this.startTime.Write(writer);
                this.endTime.Write(writer);
                this.resolution.Write(writer);
                SerializableObject.WriteEnum<TransferMode>(codec, writer);
                this.primary.Write(writer);
                this.secondary.Write(writer);
                SerializableObject.WriteEnum<Priority>(format, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write's order exactly. Each enum comes back from ReadEnum and is cast to its
        /// type, and Kind becomes Loaded only after the last field is read.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<ByteValue>(reader, out this.clientInfo);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.startTime);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.endTime);
                TypeCodes.ReadInstance<BoolValue>(reader, out this.resolution);
                // The ReadEnum result needs an explicit cast back to TransferMode before it can be
                // stored.
                this.codec = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.primary);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.secondary);
                this.format = (Priority)SerializableObject.ReadEnum<Priority>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Pairs a TransferMode status with a list of StreamConfig entries; by default the status is
    /// Idle and the list is empty.
    /// </summary>
    [Data]
    internal class StreamGroup : SerializableValue
    {
        private TransferMode status;
        private ItemList<StreamConfig> streams;

        public const ushort MessageId = 6938;

        public StreamGroup()
        {
            this.status = TransferMode.Idle;
            this.streams = new ItemList<StreamConfig>();
        }

        public StreamGroup(TransferMode status, ItemList<StreamConfig> streams)
        {
            this.status = status;
            this.streams = streams;
        }

        public TransferMode Status { get { return this.status; } set { this.status = value; } }
        /// <summary>
        /// Like Segments in ChannelConfig, this exposes the list as an array through explicit casts
        /// in both directions.
        /// </summary>
        public StreamConfig[] Streams { get { return (StreamConfig[])this.streams; } set { this.streams = (ItemList<StreamConfig>)value; } }

        public override ushort TypeId { get { return MessageId; } }

        public override int GetHashCode() { return 0; }

        /// <summary>
        /// Checks status first, then the stream list through IsEqualTo. An exact type match is
        /// required; otherwise the call goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(StreamGroup))
            {
                var t = (StreamGroup)obj;
                if (this.status.Equals(t.status) == false)
                {
                    return false;
                }
                if (!this.streams.IsEqualTo(t.streams))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(StreamGroup left, StreamGroup right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(StreamGroup left, StreamGroup right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes the status enum before the list, and the nested StreamConfig entries go out
        /// through the list's Write.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(status, writer);
                this.streams.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads status, then the list, matching Write. A failure inside any nested entry lands in
        /// this catch, which marks the group Faulted and rethrows.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.status = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<ItemList<StreamConfig>>(reader, out this.streams);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Issue video frame request
    /// </summary>
    [System.Obsolete, Value]
    internal class IssueVideoFrameRequest : ValueKindOne<IssueVideoFrameRequest>
    {
        /// <summary>
        /// These three fields make up the whole payload; priority has type ConnectionState2, and
        /// status reuses TransferMode.
        /// </summary>
        private ByteValue session;
        private ConnectionState2 priority;
        private TransferMode status;

        /// <summary>
        /// Port returns this code, so every instance reports the same value.
        /// </summary>
        public const byte KindCode = 2;

        /// <summary>
        /// Default constructor
        /// </summary>
        public IssueVideoFrameRequest()
        {
            // Defaults are a new ByteValue, ConnectionState2.Disconnected and TransferMode.Idle.
            this.session = new ByteValue();
            this.priority = ConnectionState2.Disconnected;
            this.status = TransferMode.Idle;
        }

        /// <summary>
        /// Copying constructor
        /// </summary>
        public IssueVideoFrameRequest(ByteValue session, ConnectionState2 priority, TransferMode status)
        {
            this.session = session;
            this.priority = priority;
            this.status = status;
        }

        public ByteValue Session { get { return this.session; } set { this.session = value; } }
        public ConnectionState2 Priority { get { return this.priority; } set { this.priority = value; } }
        public TransferMode Status { get { return this.status; } set { this.status = value; } }

        public override byte Port { get { return KindCode; } }

        /// <summary>
        /// Always false, whatever the field values are.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// A fixed label that does not depend on the instance's fields.
        /// </summary>
        public override string Label { get { return "IssueVideoFrame"; } }

        /// <summary>
        /// A constant level that is the same for every instance.
        /// </summary>
        public override byte Level { get { return 27; } }

        /// <summary>
        /// The layout is session, then priority as a ConnectionState2 enum, then status as a
        /// TransferMode enum.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.session.Write(writer);
                SerializableObject.WriteEnum<ConnectionState2>(priority, writer);
                SerializableObject.WriteEnum<TransferMode>(status, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in Write's order and casts each enum back to its type. Kind ends as Loaded on
        /// success, or as Faulted before the exception is rethrown.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<ByteValue>(reader, out this.session);
                this.priority = (ConnectionState2)SerializableObject.ReadEnum<ConnectionState2>(reader);
                this.status = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
