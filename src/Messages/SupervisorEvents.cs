/*
 * Defines supervisor event messages that convert to and from a binary stream, plus a subscribe
 * request and its reply. Each class holds a few fields: enum fields go through
 * SerializableObject.WriteEnum and ReadEnum, and object fields use their own Write on output and
 * TypeCodes.ReadInstance on input. Read must take fields in exactly the order Write emits them,
 * because nothing in the stream marks where one field ends. On success Read sets Kind to
 * PacketKind.Loaded; on any exception it sets PacketKind.Faulted and rethrows. Message kinds are
 * told apart by Port (a byte KindCode) or, for MessageBatch, by a ushort TypeId.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// A batch is a MessageHeader enum followed by a list of TripleRecord items, identified by
    /// TypeId 0xff0c rather than a byte port like the messages below.
    /// </summary>
    [Brimeto.Types.Data]
    internal class MessageBatch : SerializableValue
    {
        /// <summary>
        /// Starting at MessageHeader.Value0 gives a batch made with the default constructor a
        /// defined header to write.
        /// </summary>
        private MessageHeader header = MessageHeader.Value0;
        /// <summary>
        /// Starts as an empty list so Write works on a new batch; Read replaces it with the list it
        /// decodes.
        /// </summary>
        private ItemList<TripleRecord> items = new ItemList<TripleRecord>();
        public const ushort KindCode = 0xff0c;

        public MessageBatch() { }
        public MessageBatch(MessageHeader header, ItemList<TripleRecord> items) { this.header = header; this.items = items; }
        public MessageHeader Header { get { return header; } set { header = value; } }
        /// <summary>
        /// Both directions rely on cast conversions declared on ItemList&lt;TripleRecord&gt;, so
        /// callers see a plain array while the field stays an ItemList.
        /// </summary>
        public TripleRecord[] Items { get { return (TripleRecord[])items; } set { items = (ItemList<TripleRecord>)value; } }
        public override ushort TypeId { get { return KindCode; } }
        /// <summary>
        /// Returning the constant 0 keeps hashing consistent with Equals, since any two equal
        /// batches get the same hash, but all batches land in the same hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact type check means an instance of a subclass is not compared field by field
            // and falls through to base.Equals.
            if (obj.GetType() == typeof(MessageBatch))
            {
                MessageBatch o = (MessageBatch)obj;
                // Equality requires both the header and the item list to match, with the list
                // compared through ItemList.IsEqualTo.
                if (!this.header.Equals(o.header)) return false;
                if (!items.IsEqualTo(o.items)) return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(MessageBatch left, MessageBatch right)
        {
            // The casts to object stop this operator from calling itself. Two nulls are equal, a
            // null left side is unequal to anything else, and otherwise Equals decides, returning
            // false when right is null.
            if ((object)left == null && (object)right == null) return true;
            if ((object)left == null) return false;
            return left.Equals(right);
        }
        public static bool operator !=(MessageBatch left, MessageBatch right)
        {
            return !(left == right);
        }
        /// <summary>
        /// Wire order is header enum then item list; Read below must decode in this same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<MessageHeader>(header, writer);
                items.Write(writer);
            }
            catch (Exception e) { throw; }
        }
        public override void Read(System.IO.BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // The header is assigned before the list is read, so if the list read throws,
                // header already holds the new value while Kind becomes Faulted.
                header = (MessageHeader)SerializableObject.ReadEnum<MessageHeader>(reader);
                TypeCodes.ReadInstance(reader, out items);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e) 
            {
                // Marking the object Faulted before rethrowing leaves a visible record that this
                // instance holds a partial read.
                Kind = PacketKind.Faulted; 
                throw; 
            }
        }
    }

    /// <summary>
    /// Trace event with port code 0x01, carrying a CompositeStateRecord header and a BlobValue
    /// payload, both written as objects.
    /// </summary>
    [Element]
    internal class TraceMessage : ValueKindTwo<TraceMessage>
    {
        // Member Fields
        private CompositeStateRecord field;
        private BlobValue field1;

        /// <summary>
        /// Both fields get fresh instances so Write on a default-constructed message does not
        /// dereference null.
        /// </summary>
        public TraceMessage() { field = new CompositeStateRecord(); field1 = new BlobValue(); }

        /// <summary>
        /// The arguments are stored as given; if either is null, Write fails when it calls Write on
        /// that field, and the exception is rethrown.
        /// </summary>
        public TraceMessage(CompositeStateRecord @lvl, BlobValue @log) { field = lvl; field1 = log; }

        public CompositeStateRecord Header
        {
            get { return field; }
            set { field = value; }
        }

        public BlobValue Payload
        {
            get { return field1; }
            set { field1 = value; }
        }

        public const byte KindCode = 0x01;

        /// <summary>
        /// Port returns KindCode; the ValueKindTwo messages here use 0x01 through 0x07, one code
        /// each.
        /// </summary>
        public override byte Port { get { return KindCode; } }

        /// <summary>
        /// The getter returns false regardless of field contents, so no instance counts as default.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "Trace"; } }
        /// <summary>
        /// Every message in this file reports level 0xff.
        /// </summary>
        public override byte Level { get { return 0xff; } }

        /// <summary>
        /// Header is written before Payload; Read reads field then field1 in that same order.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                Header.Write(writer);
                Payload.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// bytesInPacket is not consulted; the read consumes exactly what the two child reads take.
        /// </summary>
        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                TypeCodes.ReadInstance(reader, out this.field);
                TypeCodes.ReadInstance(reader, out this.field1);
                // Loaded is set only after both children have been read, so a failure in either
                // leaves Kind unset by this step.
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // Faulted is recorded first, then the original exception continues to the caller.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // TraceMessage class

    /// <summary>
    /// Log event with port code 0x02; same layout as TraceMessage but with a DeviceSettings header.
    /// </summary>
    [Element]
    internal class LogMessage : ValueKindTwo<LogMessage>
    {
        // Member Fields
        private DeviceSettings field;
        private BlobValue field1;

        /// <summary>
        /// Fresh instances keep Write from hitting null on a new message.
        /// </summary>
        public LogMessage() { field = new DeviceSettings(); field1 = new BlobValue(); }

        public LogMessage(DeviceSettings @log, BlobValue @num) { field = log; field1 = num; }

        public DeviceSettings Header
        {
            get { return field; }
            set { field = value; }
        }

        public BlobValue Payload
        {
            get { return field1; }
            set { field1 = value; }
        }

        public const byte KindCode = 0x02;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "Log"; } }
        public override byte Level { get { return 0xff; } }

        /// <summary>
        /// Header then Payload, mirrored by the field then field1 order in Read.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                Header.Write(writer);
                Payload.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                TypeCodes.ReadInstance(reader, out this.field);
                TypeCodes.ReadInstance(reader, out this.field1);
                // Reached only when both ReadInstance calls return without throwing.
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // Records the failed read before the exception propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // LogMessage class

    /// <summary>
    /// Network event with port code 0x03: a NetworkInfo enum header followed by a ControllerState
    /// object.
    /// </summary>
    [Element]
    internal class NetworkMessage : ValueKindTwo<NetworkMessage>
    {
        // Member Fields
        private NetworkInfo field;
        private ControllerState field1;

        /// <summary>
        /// The header defaults to NetworkInfo.Value0 and the payload to a new ControllerState, so a
        /// new message can be written at once.
        /// </summary>
        public NetworkMessage() { field = NetworkInfo.Value0; field1 = new ControllerState(); }

        public NetworkMessage(NetworkInfo @grp, ControllerState @inf) { field = grp; field1 = inf; }

        public NetworkInfo Header
        {
            get { return field; }
            set { field = value; }
        }

        public ControllerState Payload
        {
            get { return field1; }
            set { field1 = value; }
        }

        public const byte KindCode = 0x03;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "Network"; } }
        public override byte Level { get { return 0xff; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The enum goes through WriteEnum and the payload through its own Write; Read
                // undoes this with ReadEnum then ReadInstance.
                SerializableObject.WriteEnum<NetworkInfo>(field, writer);
                field1.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                field = (NetworkInfo)SerializableObject.ReadEnum<NetworkInfo>(reader);
                // The payload is read only after the enum, matching the write order.
                TypeCodes.ReadInstance(reader, out this.field1);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // On failure the enum may already be replaced while Kind becomes Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // NetworkMessage class

    /// <summary>
    /// Server event with port code 0x04 whose body is a single ServerInfo enum.
    /// </summary>
    [Element]
    internal class ServerMessage : ValueKindTwo<ServerMessage>
    {
        // Member Fields
        private ServerInfo field;

        /// <summary>
        /// default(ServerInfo) is the enum's zero value.
        /// </summary>
        public ServerMessage() { field = default(ServerInfo); }

        public ServerMessage(ServerInfo @svr) { field = svr; }

        public ServerInfo Header
        {
            get { return field; }
            set { field = value; }
        }

        public const byte KindCode = 0x04;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "Server"; } }
        public override byte Level { get { return 0xff; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Only the enum is written, so the whole body is its encoding as produced by
                // WriteEnum.
                SerializableObject.WriteEnum<ServerInfo>(field, writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                field = (ServerInfo)SerializableObject.ReadEnum<ServerInfo>(reader);
                // Set after the single enum read succeeds.
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // ServerMessage class

    /// <summary>
    /// State change event with port code 0x05 carrying two StateId enums and a StateChangeInfo
    /// enum.
    /// </summary>
    [Element]
    internal class StateChangeMessage : ValueKindTwo<StateChangeMessage>
    {
        // Member Fields
        private Brimeto.Core.Supervisor.StateId field;
        private Brimeto.Core.Supervisor.StateId field1;
        private StateChangeInfo field2;

        /// <summary>
        /// Both states start at StateId.None and the info at its zero value.
        /// </summary>
        public StateChangeMessage() { field = Brimeto.Core.Supervisor.StateId.None; field1 = Brimeto.Core.Supervisor.StateId.None; field2 = default(StateChangeInfo); }

        /// <summary>
        /// The first StateId argument becomes FromState and the second becomes ToState.
        /// </summary>
        public StateChangeMessage(Brimeto.Core.Supervisor.StateId @sta, Brimeto.Core.Supervisor.StateId @pre, StateChangeInfo @rsn) { field = field = sta; field1 = pre; field2 = rsn; }

        public Brimeto.Core.Supervisor.StateId FromState
        {
            get { return field; }
            set { field = value; }
        }

        public Brimeto.Core.Supervisor.StateId ToState
        {
            get { return field1; }
            set { field1 = value; }
        }

        public StateChangeInfo Payload
        {
            get { return field2; }
            set { field2 = value; }
        }

        public const byte KindCode = 0x05;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "StateChange"; } }
        public override byte Level { get { return 0xff; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Order is FromState, ToState, then Payload; swapping the two StateId writes would
                // silently exchange them on read, since both have the same type.
                SerializableObject.WriteEnum<Brimeto.Core.Supervisor.StateId>(field, writer);
                SerializableObject.WriteEnum<Brimeto.Core.Supervisor.StateId>(field1, writer);
                SerializableObject.WriteEnum<StateChangeInfo>(field2, writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                field = (Brimeto.Core.Supervisor.StateId)SerializableObject.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
                // ToState is read second, matching its position in Write.
                field1 = (Brimeto.Core.Supervisor.StateId)SerializableObject.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
                field2 = (StateChangeInfo)SerializableObject.ReadEnum<StateChangeInfo>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // Fields already read stay changed when the exception propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // StateChangeMessage class

    /// <summary>
    /// Session event with port code 0x06; same shape as NetworkMessage with a SessionInfo2 header.
    /// </summary>
    [Element]
    internal class SessionMessage : ValueKindTwo<SessionMessage>
    {
        // Member Fields
        private SessionInfo2 field;
        private ControllerState field1;

        /// <summary>
        /// The header defaults to SessionInfo2.Value0 and the payload to a new ControllerState.
        /// </summary>
        public SessionMessage() { field = SessionInfo2.Value0; field1 = new ControllerState(); }

        public SessionMessage(SessionInfo2 @ses, ControllerState @inf) { field = ses; field1 = inf; }

        public SessionInfo2 Header
        {
            get { return field; }
            set { field = value; }
        }

        public ControllerState Payload
        {
            get { return field1; }
            set { field1 = value; }
        }

        public const byte KindCode = 0x06;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "Session"; } }
        public override byte Level { get { return 0xff; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Enum first, then the ControllerState object; Read follows the same sequence.
                SerializableObject.WriteEnum<SessionInfo2>(field, writer);
                field1.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                field = (SessionInfo2)SerializableObject.ReadEnum<SessionInfo2>(reader);
                // The payload is decoded after the enum, as written.
                TypeCodes.ReadInstance(reader, out this.field1);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // SessionMessage class

    /// <summary>
    /// Device state change event with port code 0x07 holding four fields that alternate between
    /// enums and objects.
    /// </summary>
    [Element]
    internal class DeviceStateChangeMessage : ValueKindTwo<DeviceStateChangeMessage>
    {
        // Member Fields
        private PowerState field;
        private ControllerState field1;
        private DeviceStateInfo field2;
        private BoolValue field3;

        /// <summary>
        /// Enums start at PowerState.None and the DeviceStateInfo zero value; the two objects get
        /// fresh instances so Write works on a new message.
        /// </summary>
        public DeviceStateChangeMessage() { field = PowerState.None; field1 = new ControllerState(); field2 = default(DeviceStateInfo); field3 = new BoolValue(); }

        public DeviceStateChangeMessage(PowerState @typ, ControllerState @inf, DeviceStateInfo @rsn, BoolValue @bld) { field = typ; field1 = inf; field2 = rsn; field3 = bld; }

        public PowerState Header
        {
            get { return field; }
            set { field = value; }
        }

        public ControllerState States
        {
            get { return field1; }
            set { field1 = value; }
        }

        public DeviceStateInfo Device
        {
            get { return field2; }
            set { field2 = value; }
        }

        public BoolValue Extra
        {
            get { return field3; }
            set { field3 = value; }
        }
        public const byte KindCode = 0x07;

        public override byte Port { get { return KindCode; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label { get { return "DeviceStateChange"; } }
        public override byte Level { get { return 0xff; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Order is PowerState, ControllerState, DeviceStateInfo, BoolValue; Read repeats
                // it, and moving any one step would misalign every field after it.
                SerializableObject.WriteEnum<PowerState>(field, writer);
                field1.Write(writer);
                SerializableObject.WriteEnum<DeviceStateInfo>(field2, writer);
                field3.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // First deserialise the contents of all the child classes that comprise this class.
                field = (PowerState)SerializableObject.ReadEnum<PowerState>(reader);
                TypeCodes.ReadInstance(reader, out this.field1);
                field2 = (DeviceStateInfo)SerializableObject.ReadEnum<DeviceStateInfo>(reader);
                // The BoolValue is the last item in the stream.
                TypeCodes.ReadInstance(reader, out field3);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // Partial reads leave earlier fields replaced and Kind set to Faulted before
                // rethrowing.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // DeviceStateChangeMessage class


    /// <summary>
    /// Subscribe event for the instrument driver.
    /// </summary>
    [Sequence]
    [Brimeto.Types.UsesMapping]
    internal class SubscribeMessage : ValueRecord<SubscribeMessage>
    {
        /// <summary>
        /// Shares code 0x01 with TraceMessage and SubscribeReply, but this class derives from
        /// ValueRecord rather than ValueKindTwo.
        /// </summary>
        public const byte KindCode = 0x01; // the Instrument Driver's subscription EventID..

        private ConfigCommand field;

        public ConfigCommand Header { get { return field; } set { field = value; } }

        private ByteValue field1;
        private ByteValue field2;

        public ByteValue TargetIds { get { return field1; } set { field1 = value; } }

        /// <summary>
        /// FieldLabel gives this property a label that differs from its property name;
        /// ClientTargetSerial below does the same.
        /// </summary>
        [FieldLabel("MyClientTargetId")]
        public ByteValue ClientTargetIds { get { return field2; } set { field2 = value; } }

        private UInt16Value field3;

        [FieldLabel("MyClientTargetSerial")]
        public UInt16Value ClientTargetSerial { get { return field3; } set { field3 = value; } }

        private UInt32Value field4;

        public UInt32Value Options { get { return field4; } set { field4 = value; } }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port { get { return KindCode; } }

        public override string Label { get { return "Subscribe"; } }
        public override byte Level { get { return 0xff; } }
        /// <summary>
        /// Descriptor is the number 3 converted to UInt16Value; SubscribeReply reports the same
        /// value.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        // Constructor.
        public SubscribeMessage()
        {
            // Instantiate all of the non-base class embedded classes with their default values.
            field = ConfigCommand.Value0;
            // Every value field gets an instance so Write can run on a default-constructed
            // request.
            field1 = new ByteValue();
            field2 = new ByteValue();
            field3 = new UInt16Value();
            field4 = new UInt32Value();
        }

        /// <summary>
        /// The arguments are assigned in the same order Write emits them: enum, two ByteValue,
        /// UInt16Value, UInt32Value.
        /// </summary>
        public SubscribeMessage(ConfigCommand event_console, ByteValue event_subscriberid, ByteValue my_clientid, UInt16Value my_serialNumber, UInt32Value event_subscribertype)
        {
            field = event_console;
            field1 = event_subscriberid;
            field2 = my_clientid;
            field3 = my_serialNumber;
            field4 = event_subscribertype;
        }

        // This method is used to serialise the class.
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Wire layout is the ConfigCommand enum, TargetIds, ClientTargetIds,
                // ClientTargetSerial, then Options.
                SerializableObject.WriteEnum<ConfigCommand>(field, writer);
                field1.Write(writer);
                field2.Write(writer);
                field3.Write(writer);
                field4.Write(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        // This method is used to de-serialise the class.  
        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // Deserialise the encapsulated embedded classes.
                field = (ConfigCommand)SerializableObject.ReadEnum<ConfigCommand>(reader);
                // Explicit type arguments keep each read bound to the field type written at that
                // position.
                TypeCodes.ReadInstance<ByteValue>(reader, out field1);
                TypeCodes.ReadInstance<ByteValue>(reader, out field2);
                TypeCodes.ReadInstance<UInt16Value>(reader, out field3);
                TypeCodes.ReadInstance<UInt32Value>(reader, out field4);
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                // Any field read before the failure keeps its new value while Kind becomes
                // Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // SubscribeMessage class
}

namespace Messages
{
    /// <summary>
    /// Subscribe ACK event for the Instrument Driver.
    /// </summary>
    [Mapping]
    internal class SubscribeReply : ReadableValue<SubscribeReply>
    {
        /// <summary>
        /// The reply has no fields, so its body on the wire is empty.
        /// </summary>
        public const byte KindCode = 0x01; // the Instrment Driver's subscription EventID..

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port { get { return KindCode; } }

        public override string Label { get { return "Subscribe"; } }
        public override byte Level { get { return 0xff; } }
        /// <summary>
        /// Matches the request's descriptor value of 3.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        public SubscribeReply()
        {
            // Nothing to initialise, as the class holds no state.
            ;
        }

        // This method is used to serialise the class.  
        public override void Write(BinaryWriter writer)
        {
            // Writes no bytes at all.
            ;
        }

        // This method is used to de-serialise the class.
        public override void Read(BinaryReader reader, int bytesInPacket)
        {
            try
            {
                // Read consumes nothing from reader and ignores bytesInPacket; it only marks the
                // reply Loaded.
                Kind = PacketKind.Loaded;
            }
            catch (Exception e)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    } // SubscribeReply class
}
