/*
 * Defines the byte-coded device request messages as command and response pairs, plus one unpaired
 * response and four standalone binary records. Each command (marked Sequence, deriving
 * ValueRecord) has a response (marked Mapping, deriving ReadableValue) that reports the same Port
 * byte, so a reply can be matched to the request that shares its code. Each type writes its fields
 * in Write and reads them back in Read in one fixed order with no field tags between them, so the
 * two methods must always change together. Read sets Kind to Loaded only after every field has
 * been read; if the try block throws, it sets Kind to Faulted and rethrows. The four Root records
 * carry a 16-bit WireId, a fixed PayloadSize and a Version instead of a Port, and add value
 * equality over their one field.
 */
namespace Messages
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.XnpProtocol;

    /// <summary>
    /// Response whose body is a single UInt32Value, sent under Port 218 (0xda), one below the 0xdb
    /// code that the clear-trace pair uses.
    /// </summary>
    [Mapping]
    internal class SendLocallyStoredTraceResponse : ReadableValue<SendLocallyStoredTraceResponse>
    {
        /// <summary>
        /// Never null after the parameterless constructor; Read replaces the reference with
        /// whatever instance ReadInstance hands back through its out parameter.
        /// </summary>
        private UInt32Value payload;
        public const byte SendLocallyStoredTraceCode = 218;

        public SendLocallyStoredTraceResponse()
        {
            this.payload = new UInt32Value();
        }

        /// <summary>
        /// Keeps the given instance as is; if null is passed, the later payload.Write call in Write
        /// throws a NullReferenceException.
        /// </summary>
        public SendLocallyStoredTraceResponse(UInt32Value payload)
        {
            this.payload = payload;
        }

        public UInt32Value Payload
        {
            get
            {
                return this.payload;
            }
            set
            {
                this.payload = value;
            }
        }

        /// <summary>
        /// IsDefault returns false here and for every other type in this file except the
        /// QueryRequestStatus command and response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        /// <summary>
        /// Port is the byte that tells this message apart from the others; it returns the class
        /// constant, so changing the constant changes the code on the wire.
        /// </summary>
        public override byte Port
        {
            get
            {
                return SendLocallyStoredTraceCode;
            }
        }

        public override string Label =>
            "SendLocallyStoredTrace";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Descriptor is 0x64 here, while most other messages in this file return 2.
        /// </summary>
        public override UInt16Value Descriptor =>
            (UInt16Value)0x64;

        /// <summary>
        /// The body is only the payload; nothing else is written by this method.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.payload.Write(writer);
            }
            catch (Exception exception)
            {
                // A bare throw keeps the original stack trace; unlike Read, a failing Write does
                // not change Kind.
                throw;
            }
        }

        /// <summary>
        /// Reads the payload from the position where Write put it; the length argument does not
        /// limit how much ReadInstance reads.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
                // Set only after the read returns, so a packet whose read threw is never left
                // marked Loaded.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                // Marks the packet as failed before the exception leaves, so a caller that catches
                // it can still see from Kind that the body is unusable.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with no body, sent under Port 0xdb; only its Port, Level and Descriptor set it apart
    /// from the other empty commands.
    /// </summary>
    [Sequence]
    internal class ClearLocallyStoredTraceCommand : ValueRecord<ClearLocallyStoredTraceCommand>
    {
        /// <summary>
        /// Same value as the constant in ClearLocallyStoredTraceResponse; the pair is matched on
        /// this shared code.
        /// </summary>
        public const byte ClearLocallyStoredTraceCode = 0xdb;

        public ClearLocallyStoredTraceCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearLocallyStoredTraceCode;
            }
        }

        public override string Label =>
            "ClearLocallyStoredTrace";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// No fields, so the body is empty and a write emits zero bytes.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes no bytes from reader and only marks the packet Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The try block only sets Kind, but it keeps the same Loaded/Faulted shape as the
                // Read methods that decode fields.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply for ClearLocallyStoredTraceCommand; it matches that command's Port 0xdb, Level 2
    /// and Descriptor 2 and, like it, has no body.
    /// </summary>
    [Mapping]
    internal class ClearLocallyStoredTraceResponse : ReadableValue<ClearLocallyStoredTraceResponse>
    {
        public const byte ClearLocallyStoredTraceCode = 0xdb;

        public ClearLocallyStoredTraceResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearLocallyStoredTraceCode;
            }
        }

        public override string Label =>
            "ClearLocallyStoredTrace";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// Nothing to write, since the reply carries no fields.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the reply Loaded without reading anything from the stream.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 0xdd whose whole body is one list of RoutePair items.
    /// </summary>
    [Sequence]
    internal class StoreTraceStartSettingsCommand : ValueRecord<StoreTraceStartSettingsCommand>
    {
        /// <summary>
        /// Written and read as one unit through ItemList, so the element count and each RoutePair's
        /// encoding are whatever ItemList and RoutePair produce.
        /// </summary>
        private ItemList<RoutePair> items;
        public const byte StoreTraceStartSettingsCode = 0xdd;

        public StoreTraceStartSettingsCommand()
        {
            // Starts with an empty list instead of null, so Write has a list to call into even if
            // Items is never assigned.
            this.items = new ItemList<RoutePair>();
        }

        public StoreTraceStartSettingsCommand(ItemList<RoutePair> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Exposes the list as an array using ItemList's explicit conversions in both directions;
        /// assigning Items swaps in a new list object rather than editing the old one in place.
        /// </summary>
        public RoutePair[] Items
        {
            get
            {
                return (RoutePair[])this.items;
            }
            set
            {
                this.items = (ItemList<RoutePair>)value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return StoreTraceStartSettingsCode;
            }
        }

        public override string Label =>
            "StoreTraceStartSettings";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// The list is the only thing written, so the body is exactly the list's own encoding.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.items.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Must decode an ItemList of RoutePair at the same point Write emitted it; on success the
        /// field holds the new list and Kind becomes Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<ItemList<RoutePair>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply matched to StoreTraceStartSettingsCommand through the shared Port 0xdd; it
    /// carries no fields.
    /// </summary>
    [Mapping]
    internal class StoreTraceStartSettingsResponse : ReadableValue<StoreTraceStartSettingsResponse>
    {
        public const byte StoreTraceStartSettingsCode = 0xdd;

        public StoreTraceStartSettingsResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return StoreTraceStartSettingsCode;
            }
        }

        public override string Label =>
            "StoreTraceStartSettings";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// No fields, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the reply Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 0xde with no body; the code is two above the 0xdc and 0xdb values that
    /// sit beside it in this file's numbering.
    /// </summary>
    [Sequence]
    internal class ClearStoredTraceSettingsCommand : ValueRecord<ClearStoredTraceSettingsCommand>
    {
        public const byte ClearStoredTraceSettingsCode = 0xde;

        public ClearStoredTraceSettingsCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearStoredTraceSettingsCode;
            }
        }

        public override string Label =>
            "ClearStoredTraceSettings";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// Empty body, so Write emits no bytes.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing; a successful call just marks the packet Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply paired with ClearStoredTraceSettingsCommand through Port 0xde.
    /// </summary>
    [Mapping]
    internal class ClearStoredTraceSettingsResponse : ReadableValue<ClearStoredTraceSettingsResponse>
    {
        public const byte ClearStoredTraceSettingsCode = 0xde;

        public ClearStoredTraceSettingsResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearStoredTraceSettingsCode;
            }
        }

        public override string Label =>
            "ClearStoredTraceSettings";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// No fields to write.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing; Kind becomes Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 1 whose body is a BounceMode enum followed by a UInt32Value, in that
    /// order.
    /// </summary>
    [Sequence]
    internal class SetClientBounceModeCommand : ValueRecord<SetClientBounceModeCommand>
    {
        private BounceMode mode;
        private UInt32Value payload;
        public const byte SetClientBounceModeCode = 1;

        public SetClientBounceModeCommand()
        {
            // Zero is the enum's zero value, whether or not BounceMode names a member for it.
            this.mode = 0;
            this.payload = new UInt32Value();
        }

        /// <summary>
        /// Both values are stored as given; a null payload makes the payload.Write call in Write
        /// throw.
        /// </summary>
        public SetClientBounceModeCommand(BounceMode mode, UInt32Value payload)
        {
            this.mode = mode;
            this.payload = payload;
        }

        public BounceMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public UInt32Value Payload
        {
            get
            {
                return this.payload;
            }
            set
            {
                this.payload = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        /// <summary>
        /// Port, Level and Descriptor use expression bodies here, but they return the same kinds of
        /// constants as the block-bodied versions in the other types.
        /// </summary>
        public override byte Port =>
            SetClientBounceModeCode;

        public override string Label =>
            "SetClientBounceMode";

        public override byte Level =>
            2;

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// The enum goes first, then the payload; if either Write or Read were reordered alone,
        /// every byte after the first field would be read into the wrong field.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // WriteEnum is given the enum type explicitly, so the width written is the one it
                // picks for BounceMode.
                SerializableObject.WriteEnum<BounceMode>(this.mode, writer);
                this.payload.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // ReadEnum's result is cast back to BounceMode; the enum has to be read before the
                // payload to match Write.
                this.mode = (BounceMode) SerializableObject.ReadEnum<BounceMode>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply matched to SetClientBounceModeCommand through Port 1; the reply carries no
    /// fields.
    /// </summary>
    [Mapping]
    internal class SetClientBounceModeResponse : ReadableValue<SetClientBounceModeResponse>
    {
        public const byte SetClientBounceModeCode = 1;

        public SetClientBounceModeResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return SetClientBounceModeCode;
            }
        }

        public override string Label =>
            "SetClientBounceMode";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes and only marks the reply Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 2 with two UInt32Value fields, First and Second.
    /// </summary>
    [Sequence]
    internal class SendServiceLogEntriesCommand : ValueRecord<SendServiceLogEntriesCommand>
    {
        private UInt32Value first;
        private UInt32Value second;
        public const byte SendServiceLogEntriesCode = 2;

        public SendServiceLogEntriesCommand()
        {
            // Both fields start as fresh UInt32Value instances, so Write can run before either
            // property is set.
            this.first = new UInt32Value();
            this.second = new UInt32Value();
        }

        /// <summary>
        /// Stores both arguments as given; passing them swapped swaps their order on the wire,
        /// since Write always writes first before second.
        /// </summary>
        public SendServiceLogEntriesCommand(UInt32Value first, UInt32Value second)
        {
            this.first = first;
            this.second = second;
        }

        public UInt32Value First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first = value;
            }
        }

        public UInt32Value Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port =>
            SendServiceLogEntriesCode;

        public override string Label =>
            "SendServiceLogEntries";

        public override byte Level =>
            2;

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // First is written before Second; for first=10 and second=20 the body is the
                // encoding of 10 followed by that of 20, and Read assigns them back in that order.
                this.first.Write(writer);
                this.second.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Reads into first and then second, mirroring Write; a throw on the second read
                // leaves first already replaced and Kind set to Faulted.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.first);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply matched to SendServiceLogEntriesCommand through Port 2; unlike most replies here it
    /// has a body, a single UInt32Value.
    /// </summary>
    [Mapping]
    internal class SendServiceLogEntriesResponse : ReadableValue<SendServiceLogEntriesResponse>
    {
        private UInt32Value payload;
        public const byte SendServiceLogEntriesCode = 2;

        public SendServiceLogEntriesResponse()
        {
            // Starts with a fresh UInt32Value so the reply can be written before Payload is set.
            this.payload = new UInt32Value();
        }

        public SendServiceLogEntriesResponse(UInt32Value payload)
        {
            this.payload = payload;
        }

        public UInt32Value Payload
        {
            get
            {
                return this.payload;
            }
            set
            {
                this.payload = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return SendServiceLogEntriesCode;
            }
        }

        public override string Label =>
            "SendServiceLogEntries";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The body is only the payload value.
                this.payload.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Reads the one payload value and then marks the reply Loaded.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 3 with no body.
    /// </summary>
    [Sequence]
    internal class ClearServiceLogEntriesCommand : ValueRecord<ClearServiceLogEntriesCommand>
    {
        public const byte ClearServiceLogEntriesCode = 3;

        public ClearServiceLogEntriesCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearServiceLogEntriesCode;
            }
        }

        public override string Label =>
            "ClearServiceLogEntries";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Descriptor is 0 for this command and its reply, where most other messages here use 2.
        /// </summary>
        public override UInt16Value Descriptor =>
            (UInt16Value)0;

        /// <summary>
        /// No fields, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the command Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply matched to ClearServiceLogEntriesCommand through Port 3, with the same
    /// Descriptor 0.
    /// </summary>
    [Mapping]
    internal class ClearServiceLogEntriesResponse : ReadableValue<ClearServiceLogEntriesResponse>
    {
        public const byte ClearServiceLogEntriesCode = 3;

        public ClearServiceLogEntriesResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return ClearServiceLogEntriesCode;
            }
        }

        public override string Label =>
            "ClearServiceLogEntries";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)0;

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes; Kind becomes Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 4 whose body is one AsciiStringValue entry.
    /// </summary>
    [Sequence]
    internal class WriteServiceLogEntryCommand : ValueRecord<WriteServiceLogEntryCommand>
    {
        private AsciiStringValue entry;
        public const byte WriteServiceLogEntryCode = 4;

        public WriteServiceLogEntryCommand()
        {
            // A parameterless AsciiStringValue keeps the field non-null until Entry is assigned.
            this.entry = new AsciiStringValue();
        }

        public WriteServiceLogEntryCommand(AsciiStringValue entry)
        {
            this.entry = entry;
        }

        public AsciiStringValue Entry
        {
            get
            {
                return this.entry;
            }
            set
            {
                this.entry = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return WriteServiceLogEntryCode;
            }
        }

        public override string Label =>
            "WriteServiceLogEntry";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        /// <summary>
        /// The body is only the string's own encoding; any length prefix or terminator is whatever
        /// AsciiStringValue.Write produces.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.entry.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes the string at the position Write placed it, then marks the command Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.entry);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply matched to WriteServiceLogEntryCommand through Port 4.
    /// </summary>
    [Mapping]
    internal class WriteServiceLogEntryResponse : ReadableValue<WriteServiceLogEntryResponse>
    {
        public const byte WriteServiceLogEntryCode = 4;

        public WriteServiceLogEntryResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault =>
            false;

        public override byte Port
        {
            get
            {
                return WriteServiceLogEntryCode;
            }
        }

        public override string Label =>
            "WriteServiceLogEntry";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)2;

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the reply Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under Port 5 with five fields: a RouteMode, three ByteValue fields and a
    /// UInt16Value.
    /// </summary>
    [Sequence]
    internal class QueryRequestStatusCommand : ValueRecord<QueryRequestStatusCommand>
    {
        private RouteMode status;
        private ByteValue fromRecord;
        private ByteValue toRecord;
        private ByteValue lastRecord;
        private UInt16Value sortOrder;
        public const byte QueryRequestStatusCode = 5;

        /// <summary>
        /// Defaults are RouteMode.None and fresh value objects, so Write can run on a newly built
        /// command without any property being set.
        /// </summary>
        public QueryRequestStatusCommand()
        {
            this.status = RouteMode.None;
            this.fromRecord = new ByteValue();
            this.toRecord = new ByteValue();
            this.lastRecord = new ByteValue();
            this.sortOrder = new UInt16Value();
        }

        /// <summary>
        /// Arguments are stored in the same order Write emits them, so the constructor's parameter
        /// list matches the wire order.
        /// </summary>
        public QueryRequestStatusCommand(RouteMode status, ByteValue fromRecord, ByteValue toRecord, ByteValue lastRecord, UInt16Value sortOrder)
        {
            this.status = status;
            this.fromRecord = fromRecord;
            this.toRecord = toRecord;
            this.lastRecord = lastRecord;
            this.sortOrder = sortOrder;
        }

        public RouteMode Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        public ByteValue FromRecord
        {
            get
            {
                return this.fromRecord;
            }
            set
            {
                this.fromRecord = value;
            }
        }

        public ByteValue ToRecord
        {
            get
            {
                return this.toRecord;
            }
            set
            {
                this.toRecord = value;
            }
        }

        public ByteValue LastRecord
        {
            get
            {
                return this.lastRecord;
            }
            set
            {
                this.lastRecord = value;
            }
        }

        public UInt16Value SortOrder
        {
            get
            {
                return this.sortOrder;
            }
            set
            {
                this.sortOrder = value;
            }
        }

        /// <summary>
        /// Returns true, while every other IsDefault in this file returns false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault =>
            true;

        public override byte Port =>
            QueryRequestStatusCode;

        public override string Label =>
            "QueryRequestStatus";

        public override byte Level =>
            2;

        /// <summary>
        /// Descriptor 3 is shared by this command and its reply.
        /// </summary>
        public override UInt16Value Descriptor =>
            (UInt16Value)3;

        /// <summary>
        /// Wire order is status, fromRecord, toRecord, lastRecord, sortOrder; Read below reads them
        /// in the same sequence.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The enum is written through WriteEnum rather than a Write method on the field,
                // since RouteMode is a plain enum, not a value object.
                SerializableObject.WriteEnum<RouteMode>(this.status, writer);
                this.fromRecord.Write(writer);
                this.toRecord.Write(writer);
                this.lastRecord.Write(writer);
                this.sortOrder.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The enum is read first to match Write; then the three bytes and the 16-bit value
                // are read in declared order.
                this.status = (RouteMode) SerializableObject.ReadEnum<RouteMode>(reader);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.fromRecord);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.toRecord);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.lastRecord);
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.sortOrder);
                // Reached only if all five reads succeed; a failure at any of them skips this line
                // and goes to the catch.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply matched to QueryRequestStatusCommand through Port 5; its body is one RequestStatus
    /// enum.
    /// </summary>
    [Mapping]
    internal class QueryRequestStatusResponse : ReadableValue<QueryRequestStatusResponse>
    {
        private RequestStatus status;
        public const byte QueryRequestStatusCode = 5;

        public QueryRequestStatusResponse()
        {
            // A parameterless construction reports RequestStatus.Ok until Read or the setter
            // changes it.
            this.status = RequestStatus.Ok;
        }

        public QueryRequestStatusResponse(RequestStatus status)
        {
            this.status = status;
        }

        public RequestStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// True, like its command, unlike the other messages in this file.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault =>
            true;

        public override byte Port
        {
            get
            {
                return QueryRequestStatusCode;
            }
        }

        public override string Label =>
            "QueryRequestStatus";

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor =>
            (UInt16Value)3;

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The body is just the status enum, in whatever width WriteEnum uses for
                // RequestStatus.
                SerializableObject.WriteEnum<RequestStatus>(this.status, writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The decoded value is cast back to RequestStatus and replaces the default Ok.
                this.status = (RequestStatus) SerializableObject.ReadEnum<RequestStatus>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root record, marked Obsolete, holding a list of ExtendedStatusRecord under wire id 0x203.
    /// </summary>
    [Obsolete, Root]
    internal class TraceRecordArray : BinaryRecord
    {
        private ItemList<ExtendedStatusRecord> records;
        public const ushort TraceRecordArrayCode = 0x203;

        public TraceRecordArray()
        {
            // Starts with an empty list, so equality and Write have a list to work on before
            // Records is set.
            this.records = new ItemList<ExtendedStatusRecord>();
        }

        public TraceRecordArray(ItemList<ExtendedStatusRecord> records)
        {
            this.records = records;
        }

        /// <summary>
        /// Converts between the array and ItemList through explicit casts in both directions;
        /// setting Records replaces the stored list.
        /// </summary>
        public ExtendedStatusRecord[] Records
        {
            get
            {
                return (ExtendedStatusRecord[])this.records;
            }
            set
            {
                this.records = (ItemList<ExtendedStatusRecord>)value;
            }
        }

        /// <summary>
        /// Root records are told apart by this 16-bit WireId rather than the byte Port the messages
        /// above use.
        /// </summary>
        public override ushort WireId =>
            TraceRecordArrayCode;

        /// <summary>
        /// Returns a fixed 4 whatever the number of records in the list.
        /// </summary>
        public override ushort PayloadSize =>
            4;

        public override byte Version
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// A constant hash puts every instance in the same bucket, but it stays consistent with
        /// Equals, since equal objects always get the same hash.
        /// </summary>
        public override int GetHashCode() => 
            0;

        public override bool Equals(object obj)
        {
            // Null is never equal to an existing instance.
            if (obj == null)
            {
                return false;
            }
            // An exact type check, so a subclass instance is not compared field by field and falls
            // through to base.Equals.
            if (obj.GetType() == typeof(TraceRecordArray))
            {
                TraceRecordArray other = (TraceRecordArray) obj;
                // Lists are compared with ItemList.IsEqualTo rather than by reference, so two
                // separately built lists with equal contents count as equal.
                if (!this.records.IsEqualTo(other.records))
                {
                    return false;
                }
                return true;
            }
            // Any other type is left to the base class's own Equals.
            return base.Equals(obj);
        }

        /// <summary>
        /// Casting to object keeps the null check from calling this operator again; two nulls are
        /// equal, a null left with a non-null right is not, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(TraceRecordArray left, TraceRecordArray right)
        {
            if ((object)left == null)
            {
                return (object)right == null;
            }
            return left.Equals(right);
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators always agree.
        /// </summary>
        public static bool operator !=(TraceRecordArray left, TraceRecordArray right) => 
            !(left == right);

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The list is the whole body.
                this.records.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Replaces the list with the decoded one, then marks the record Loaded.
                TypeCodes.ReadInstance<ItemList<ExtendedStatusRecord>>(reader, out this.records);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root record holding one AsciiStringValue address under wire id 0x205.
    /// </summary>
    [Root]
    internal class LoopbackAddress : BinaryRecord
    {
        private AsciiStringValue address;
        public const ushort LoopbackAddressCode = 0x205;

        public LoopbackAddress()
        {
            // With no argument, the address defaults to the IPv4 loopback literal.
            this.address = new AsciiStringValue("127.0.0.1");
        }

        public LoopbackAddress(AsciiStringValue address)
        {
            this.address = address;
        }

        public AsciiStringValue Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public override ushort WireId =>
            LoopbackAddressCode;

        /// <summary>
        /// Fixed PayloadSize of 0x10 (16), whatever the address string's actual length.
        /// </summary>
        public override ushort PayloadSize =>
            0x10;

        public override byte Version
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Constant hash, consistent with the address-based Equals below.
        /// </summary>
        public override int GetHashCode() => 
            0;

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact LoopbackAddress is compared by address; other types go to base.Equals.
            if (obj.GetType() == typeof(LoopbackAddress))
            {
                LoopbackAddress other = (LoopbackAddress) obj;
                // Compares through AsciiStringValue.Equals, so the result follows that type's idea
                // of equal strings.
                if (!this.address.Equals(other.address))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Same null handling as the other records: both null is equal, only one null is not.
        /// </summary>
        public static bool operator ==(LoopbackAddress left, LoopbackAddress right)
        {
            if ((object)left == null)
            {
                return (object)right == null;
            }
            return left.Equals(right);
        }

        public static bool operator !=(LoopbackAddress left, LoopbackAddress right) => 
            !(left == right);

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The address string is the whole body.
                this.address.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Decodes the address where Write put it, then marks the record Loaded.
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.address);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root record holding a list of UInt32Value entries under wire id 0x206.
    /// </summary>
    [Root]
    internal class TraceEntryArray : BinaryRecord
    {
        private ItemList<UInt32Value> entries;
        public const ushort TraceEntryArrayCode = 0x206;

        public TraceEntryArray()
        {
            // Empty list by default, so Write and Equals work on a non-null list.
            this.entries = new ItemList<UInt32Value>();
        }

        public TraceEntryArray(ItemList<UInt32Value> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// Array view of the list through ItemList's explicit conversions; setting it replaces the
        /// stored list.
        /// </summary>
        public UInt32Value[] Entries
        {
            get
            {
                return (UInt32Value[])this.entries;
            }
            set
            {
                this.entries = (ItemList<UInt32Value>)value;
            }
        }

        public override ushort WireId =>
            TraceEntryArrayCode;

        /// <summary>
        /// Fixed PayloadSize of 0x20 (32), whatever the number of entries.
        /// </summary>
        public override ushort PayloadSize =>
            0x20;

        public override byte Version
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Constant hash, consistent with the list-based Equals.
        /// </summary>
        public override int GetHashCode() => 
            0;

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(TraceEntryArray))
            {
                TraceEntryArray other = (TraceEntryArray) obj;
                // Element lists are compared with IsEqualTo, not by reference.
                if (!this.entries.IsEqualTo(other.entries))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Null-safe equality through object casts, then Equals.
        /// </summary>
        public static bool operator ==(TraceEntryArray left, TraceEntryArray right)
        {
            if ((object)left == null)
            {
                return (object)right == null;
            }
            return left.Equals(right);
        }

        public static bool operator !=(TraceEntryArray left, TraceEntryArray right) => 
            !(left == right);

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The list is the whole body.
                this.entries.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Decodes a list of UInt32Value at the position Write used.
                TypeCodes.ReadInstance<ItemList<UInt32Value>>(reader, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root record holding one AsciiStringValue address under wire id 0x207.
    /// </summary>
    [Root]
    internal class PrivateNetworkAddress : BinaryRecord
    {
        private AsciiStringValue address;
        public const ushort PrivateNetworkAddressCode = 0x207;

        public PrivateNetworkAddress()
        {
            // With no argument, the address defaults to an IPv4 literal in the private 192.168
            // range.
            this.address = new AsciiStringValue("192.168.0.1");
        }

        public PrivateNetworkAddress(AsciiStringValue address)
        {
            this.address = address;
        }

        public AsciiStringValue Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public override ushort WireId =>
            PrivateNetworkAddressCode;

        /// <summary>
        /// Fixed PayloadSize of 0x20 (32), twice the 0x10 that LoopbackAddress reports for the same
        /// kind of field.
        /// </summary>
        public override ushort PayloadSize =>
            0x20;

        public override byte Version
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Constant hash, consistent with the address-based Equals.
        /// </summary>
        public override int GetHashCode() => 
            0;

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Exact type match only; a LoopbackAddress with the same string is not equal, since
            // that call goes to base.Equals.
            if (obj.GetType() == typeof(PrivateNetworkAddress))
            {
                PrivateNetworkAddress other = (PrivateNetworkAddress) obj;
                if (!this.address.Equals(other.address))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Both null compare equal; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(PrivateNetworkAddress left, PrivateNetworkAddress right)
        {
            if ((object)left == null)
            {
                return (object)right == null;
            }
            return left.Equals(right);
        }

        public static bool operator !=(PrivateNetworkAddress left, PrivateNetworkAddress right) => 
            !(left == right);

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The address string is the whole body.
                this.address.Write(writer);
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Decodes the address and marks the record Loaded; on failure Kind is set to
                // Faulted and the exception is rethrown.
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.address);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
