/*
 * Defines the message classes for opcodes 0x22 through 0x29, each holding typed fields and moving
 * them to and from a binary stream. Every opcode except 0x22 has two classes that share
 * OpCodeValue, Label, Level and Descriptor: one derives from ValueRecord and is marked [Sequence],
 * the other derives from ReadableValue and is marked [Mapping]. Write calls each field's own Write
 * on the BinaryWriter in declaration order, and Read pulls the same fields back in that same
 * order, mostly through TypeCodes.ReadInstance, so the two methods must stay in step. Read sets
 * the inherited Kind to PacketKind.Loaded once every field is read, or to PacketKind.Faulted
 * before rethrowing whatever a field read threw. Classes with no fields write nothing and only
 * mark themselves Loaded on Read.
 */
namespace Messages
{
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Response side of opcode 0x22, carrying the full time block. The Port override returns
    /// OpCodeValue. Its Label is GetSystemTime, which differs from the class name.
    /// </summary>
    [Mapping]
    internal class SystemTimeSettings : ReadableValue<SystemTimeSettings>
    {
        /// <summary>
        /// Wire opcode surfaced through Port; no other class here uses 0x22, so this is the only
        /// message for that opcode.
        /// </summary>
        public const byte OpCodeValue = 0x22;
        /// <summary>
        /// First field on the wire: Write emits it before zone and Read fills it first, so the nine
        /// fields must keep this order in both methods or a written block will not read back.
        /// </summary>
        private DataPairRecord systemTime;
        /// <summary>
        /// The eight UInt32Value fields from here to status follow systemTime in the stream in
        /// exactly the order declared, each written by its own Write and read back by
        /// TypeCodes.ReadInstance&lt;UInt32Value&gt;.
        /// </summary>
        private UInt32Value zone;
        private UInt32Value clock;
        private UInt32Value alarm;
        private UInt32Value backup;
        private UInt32Value offset;
        private UInt32Value drift;
        private UInt32Value reserve;
        private UInt32Value status;

        /// Create Default instance.
        public SystemTimeSettings()
        {
            // Each field gets a freshly constructed default object, so Write on a
            // default-constructed instance has an object to call for all nine fields.
            this.systemTime = new DataPairRecord();
            this.zone = new UInt32Value();
            this.clock = new UInt32Value();
            this.alarm = new UInt32Value();
            this.backup = new UInt32Value();
            this.offset = new UInt32Value();
            this.drift = new UInt32Value();
            this.reserve = new UInt32Value();
            this.status = new UInt32Value();
        }

        /// Create instance with parameters.
        public SystemTimeSettings(DataPairRecord systemTime, UInt32Value zone, UInt32Value clock, UInt32Value alarm, UInt32Value backup, UInt32Value offset, UInt32Value drift, UInt32Value reserve, UInt32Value status)
        {
            // Arguments are stored as given with no validation, so whatever is passed here is
            // exactly what the next Write emits.
            this.systemTime = systemTime;
            this.zone = zone;
            this.clock = clock;
            this.alarm = alarm;
            this.backup = backup;
            this.offset = offset;
            this.drift = drift;
            this.reserve = reserve;
            this.status = status;
        }

        /// <summary>
        /// Like the other properties below, the getter and setter go straight to the backing field,
        /// so a value set here is what the next Write emits and what the next Read overwrites.
        /// </summary>
        public DataPairRecord SystemTime
        {
            get
            {
                return this.systemTime;
            }
            set
            {
                this.systemTime = value;
            }
        }

        public UInt32Value Zone
        {
            get
            {
                return this.zone;
            }
            set
            {
                this.zone = value;
            }
        }

        public UInt32Value Clock
        {
            get
            {
                return this.clock;
            }
            set
            {
                this.clock = value;
            }
        }

        public UInt32Value Alarm
        {
            get
            {
                return this.alarm;
            }
            set
            {
                this.alarm = value;
            }
        }

        public UInt32Value Backup
        {
            get
            {
                return this.backup;
            }
            set
            {
                this.backup = value;
            }
        }

        public UInt32Value Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }

        public UInt32Value Drift
        {
            get
            {
                return this.drift;
            }
            set
            {
                this.drift = value;
            }
        }

        public UInt32Value Reserve
        {
            get
            {
                return this.reserve;
            }
            set
            {
                this.reserve = value;
            }
        }

        public UInt32Value Status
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
        /// IsDefault is fixed at false, matching the [DefaultValue(false)] attribute, so no
        /// instance reports itself as default whatever its field contents.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Port returns the opcode constant, which ties this class to 0x22 wherever messages are
        /// matched by port.
        /// </summary>
        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetSystemTime";
            }
        }

        /// <summary>
        /// Level is the constant 0xff, the same value every class in this file returns.
        /// </summary>
        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // The int literal becomes a UInt16Value through an implicit conversion; the 0x28
                // and 0x29 classes also return 2, while 0x27 returns 3 and 0x23 to 0x26 return 5.
                return 2;
            }
        }

        /// <summary>
        /// Serializes the nine fields back to back with no opcode or length written by this method;
        /// the catch rethrows with a bare throw, so the caller sees the original exception and
        /// stack.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
            try
            {
                this.systemTime.Write(stream);
                this.zone.Write(stream);
                this.clock.Write(stream);
                this.alarm.Write(stream);
                this.backup.Write(stream);
                this.offset.Write(stream);
                this.drift.Write(stream);
                this.reserve.Write(stream);
                this.status.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the instance from the stream in the same field order Write produced.
        /// </summary>
        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Each ReadInstance writes straight into its field through the out argument, so a
                // failure partway leaves the fields read before it already replaced, and a Faulted
                // instance may mix newly read and older values.
                TypeCodes.ReadInstance<DataPairRecord>(stream, out this.systemTime);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.zone);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.clock);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.alarm);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.backup);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.offset);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.drift);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.reserve);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.status);
                // Reached only after all nine reads succeed, so Loaded means the whole time block
                // came in.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind is set before rethrowing, so a caller that catches the exception can still
                // see that this object does not hold a complete read.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Two-field message on opcode 0x23: a ByteValue followed by a UInt32Value. It shares
    /// OpCodeValue, Label, Level and Descriptor with ReadDeviceTraceSettingsArray, so Port alone
    /// does not tell the two apart; they differ in base class, attribute and body layout.
    /// </summary>
    [Sequence]
    internal class ReadDeviceTraceSettings : ValueRecord<ReadDeviceTraceSettings>
    {
        /// <summary>
        /// Goes on the wire first; Write and Read both handle header before payload.
        /// </summary>
        private ByteValue header;
        private UInt32Value payload;
        /// <summary>
        /// A const is not an instance field, so declaring it after the fields has no effect on what
        /// Write and Read handle.
        /// </summary>
        public const byte OpCodeValue = 0x23;

        /// Create Default instance.
        public ReadDeviceTraceSettings()
        {
            // A new instance serializes as one default ByteValue followed by one default
            // UInt32Value.
            this.header = new ByteValue();
            this.payload = new UInt32Value();
        }

        /// Create instance with parameters.
        public ReadDeviceTraceSettings(ByteValue header, UInt32Value payload)
        {
            // Both arguments are stored as passed; nothing here checks them.
            this.header = header;
            this.payload = payload;
        }

        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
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

        /// <summary>
        /// As in every class here, IsDefault never depends on the field values.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                // Label matches the class name; the 0x23 array class returns this same string.
                return "ReadDeviceTraceSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // Descriptor 5 is shared by all eight classes on opcodes 0x23 through 0x26.
                return 5;
            }
        }

        /// <summary>
        /// Writes header then payload; swapping these two calls would make Read load the bytes into
        /// the wrong fields.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
            try
            {
                this.header.Write(stream);
                this.payload.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // The type arguments here must match the field types in Write's order: ByteValue
                // first, then UInt32Value.
                TypeCodes.ReadInstance<ByteValue>(stream, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.payload);
                // Set only once both fields are read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Marks the partial read before the exception continues to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// [Mapping] counterpart on 0x23 whose whole body is one ItemList&lt;ItemListRecord2&gt;; the
    /// list's length and layout are handled by ItemList's own Write and by TypeCodes.ReadInstance,
    /// not by code in this class.
    /// </summary>
    [Mapping]
    internal class ReadDeviceTraceSettingsArray : ReadableValue<ReadDeviceTraceSettingsArray>
    {
        public const byte OpCodeValue = 0x23;
        /// <summary>
        /// Sole field, so Write and Read of this class are just the list's own serialization.
        /// </summary>
        private ItemList<ItemListRecord2> entries;

        /// Create Default instance.
        public ReadDeviceTraceSettingsArray()
        {
            // Starts with a freshly constructed list so Write has an object to call.
            this.entries = new ItemList<ItemListRecord2>();
        }

        /// Create instance with parameters.
        public ReadDeviceTraceSettingsArray(ItemList<ItemListRecord2> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// Converts between the list and an array through ItemList's explicit cast operators in
        /// both directions; assigning an array replaces the stored list as a whole.
        /// </summary>
        public ItemListRecord2[] Entries
        {
            get
            {
                return (ItemListRecord2[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<ItemListRecord2>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                // Deliberately the same label as the [Sequence] class on 0x23, so the label groups
                // the pair rather than naming this class.
                return "ReadDeviceTraceSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // All bytes for this message come from the list's Write.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Reads a complete ItemList<ItemListRecord2> into the field; on failure the catch
                // marks Faulted and rethrows.
                TypeCodes.ReadInstance<ItemList<ItemListRecord2>>(stream, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Three-field message on opcode 0x24: a ByteValue, a UInt32Value and a UInt16Value, written
    /// and read in that order. It pairs with DeviceTraceMaskBitInfoArray through the shared opcode,
    /// label and descriptor.
    /// </summary>
    [Sequence]
    internal class DeviceTraceMaskBitInfo : ValueRecord<DeviceTraceMaskBitInfo>
    {
        /// <summary>
        /// First of three fields; its position here matches its position in both Write and Read.
        /// </summary>
        private ByteValue header;
        private UInt32Value body;
        /// <summary>
        /// Last field on the wire; a reader of this message expects it after body.
        /// </summary>
        private UInt16Value format;
        public const byte OpCodeValue = 0x24;

        /// Create Default instance.
        public DeviceTraceMaskBitInfo()
        {
            // Gives each of the three fields a default object so a new instance can be written at
            // once.
            this.header = new ByteValue();
            this.body = new UInt32Value();
            this.format = new UInt16Value();
        }

        /// Create instance with parameters.
        public DeviceTraceMaskBitInfo(ByteValue header, UInt32Value body, UInt16Value format)
        {
            // Stored as passed, in the same order as the wire layout.
            this.header = header;
            this.body = body;
            this.format = format;
        }

        /// <summary>
        /// Header, Body and Format each expose their backing field directly with no conversion.
        /// </summary>
        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        public UInt32Value Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        public UInt16Value Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                // Label spells out DeviceTraceMaskBitInformation, which is longer than the class
                // name; both 0x24 classes return this same string.
                return "DeviceTraceMaskBitInformation";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Writes header, body, then format; changing the order here without changing Read breaks
        /// the round trip.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
            try
            {
                this.header.Write(stream);
                this.body.Write(stream);
                this.format.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Reads header, body and format in Write's order; each type argument must match
                // the field it fills.
                TypeCodes.ReadInstance<ByteValue>(stream, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.body);
                TypeCodes.ReadInstance<UInt16Value>(stream, out this.format);
                // Set after the third read succeeds.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// [Mapping] counterpart on 0x24 holding an ItemList&lt;ChannelState&gt; as its only content.
    /// </summary>
    [Mapping]
    internal class DeviceTraceMaskBitInfoArray : ReadableValue<DeviceTraceMaskBitInfoArray>
    {
        private ItemList<ChannelState> entries;
        public const byte OpCodeValue = 0x24;

        /// Create Default instance.
        public DeviceTraceMaskBitInfoArray()
        {
            // Starts with a freshly constructed list.
            this.entries = new ItemList<ChannelState>();
        }

        /// Create instance with parameters.
        public DeviceTraceMaskBitInfoArray(ItemList<ChannelState> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// The array view is built by ItemList's explicit conversion; the setter turns the array
        /// back into a list and stores it.
        /// </summary>
        public ChannelState[] Entries
        {
            get
            {
                return (ChannelState[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<ChannelState>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "DeviceTraceMaskBitInformation";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // The list writes itself; no opcode or other field precedes it in this method.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Fills the field with the list read from the stream; a throw leaves Kind Faulted.
                TypeCodes.ReadInstance<ItemList<ChannelState>>(stream, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Opcode 0x25 message with two fixed fields followed by an ItemList&lt;RoutePair&gt;; it pairs
    /// with StoreDeviceTraceStartNoPayload, whose body is empty.
    /// </summary>
    [Sequence]
    internal class StoreDeviceTraceStartSettings : ValueRecord<StoreDeviceTraceStartSettings>
    {
        private ByteValue header;
        private UInt32Value body;
        /// <summary>
        /// The variable-length part of the message, placed after header and body on the wire.
        /// </summary>
        private ItemList<RoutePair> entries;
        public const byte OpCodeValue = 0x25;

        /// Create Default instance.
        public StoreDeviceTraceStartSettings()
        {
            // Default header and body plus a freshly constructed list.
            this.header = new ByteValue();
            this.body = new UInt32Value();
            this.entries = new ItemList<RoutePair>();
        }

        /// Create instance with parameters.
        public StoreDeviceTraceStartSettings(ByteValue header, UInt32Value body, ItemList<RoutePair> entries)
        {
            // Stored as given; the list argument is kept as the field, not converted.
            this.header = header;
            this.body = body;
            this.entries = entries;
        }

        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        public UInt32Value Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        /// <summary>
        /// Array view over the RoutePair list through ItemList's cast operators; setting it
        /// replaces the stored list.
        /// </summary>
        public RoutePair[] Entries
        {
            get
            {
                return (RoutePair[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<RoutePair>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                // Same label as the empty-body 0x25 class, so both carry
                // StoreDeviceTraceStartSettings.
                return "StoreDeviceTraceStartSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                this.header.Write(stream);
                this.body.Write(stream);
                // The list goes last, after the two fixed fields, matching the order Read expects.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Header and body come first; the list read at the end depends on the stream being
                // positioned just past them.
                TypeCodes.ReadInstance<ByteValue>(stream, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.body);
                TypeCodes.ReadInstance<ItemList<RoutePair>>(stream, out this.entries);
                // Loaded only after the list read completes too.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty-body [Mapping] counterpart on 0x25: it has no fields, writes no bytes and reads none.
    /// </summary>
    [Mapping]
    internal class StoreDeviceTraceStartNoPayload : ReadableValue<StoreDeviceTraceStartNoPayload>
    {
        public const byte OpCodeValue = 0x25;

        /// Create Default instance.
        public StoreDeviceTraceStartNoPayload()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "StoreDeviceTraceStartSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Emits nothing, so this message's body on the stream is zero bytes long.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
        }

        /// <summary>
        /// Consumes nothing from the stream; the instance is Loaded as soon as Read is called.
        /// </summary>
        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Opcode 0x26 message with the same two-field layout as the 0x23 [Sequence] class: one
    /// ByteValue then one UInt32Value.
    /// </summary>
    [Sequence]
    internal class ClearDeviceStoredTraceSettings : ValueRecord<ClearDeviceStoredTraceSettings>
    {
        /// <summary>
        /// Written and read first, ahead of body.
        /// </summary>
        private ByteValue header;
        private UInt32Value body;
        public const byte OpCodeValue = 0x26;

        /// Create Default instance.
        public ClearDeviceStoredTraceSettings()
        {
            // Both fields start as default objects.
            this.header = new ByteValue();
            this.body = new UInt32Value();
        }

        /// Create instance with parameters.
        public ClearDeviceStoredTraceSettings(ByteValue header, UInt32Value body)
        {
            // Stored as passed with no checks.
            this.header = header;
            this.body = body;
        }

        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        public UInt32Value Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                // Matches the class name; the empty-body 0x26 class returns the same label.
                return "ClearDeviceStoredTraceSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Two fields in declaration order, with nothing written before or after them here.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
            try
            {
                this.header.Write(stream);
                this.body.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Same order as Write: ByteValue, then UInt32Value.
                TypeCodes.ReadInstance<ByteValue>(stream, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(stream, out this.body);
                // Reached only when both fields are read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty-body [Mapping] counterpart on 0x26; like the 0x25 one, it carries no fields and reads
    /// and writes no bytes.
    /// </summary>
    [Mapping]
    internal class ClearDeviceStoredTraceNoPayload : ReadableValue<ClearDeviceStoredTraceNoPayload>
    {
        public const byte OpCodeValue = 0x26;

        /// Create Default instance.
        public ClearDeviceStoredTraceNoPayload()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "ClearDeviceStoredTraceSettings";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Zero-length body.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
        }

        /// <summary>
        /// Only sets Kind; the stream position is left where it was.
        /// </summary>
        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Opcode 0x27 message whose body is a single Handle enum value, encoded through
    /// SerializableObject rather than a field object's Write.
    /// </summary>
    [Sequence]
    internal class GetLinkAdapters : ValueRecord<GetLinkAdapters>
    {
        /// <summary>
        /// Only field; an enum, so it has no Write method of its own.
        /// </summary>
        private Handle adapter;
        public const byte OpCodeValue = 0x27;

        /// Create Default instance.
        public GetLinkAdapters()
        {
            // Handle.Value255 is the default adapter value, so a default-constructed request still
            // serializes a concrete enum value.
            this.adapter = Handle.Value255;
        }

        /// Create instance with parameters.
        public GetLinkAdapters(Handle adapter)
        {
            // Any Handle value is accepted and stored unchanged.
            this.adapter = adapter;
        }

        public Handle Adapter
        {
            get
            {
                return this.adapter;
            }
            set
            {
                this.adapter = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetLinkAdapters";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // Descriptor 3 is used only by the two 0x27 classes in this file.
                return 3;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // The enum goes through SerializableObject.WriteEnum, since Handle is an enum with
                // no Write of its own.
                SerializableObject.WriteEnum<Handle>(this.adapter, stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // ReadEnum's result is cast back to Handle; this class reads through
                // SerializableObject, not TypeCodes.ReadInstance, to match how Write encodes the
                // field.
                this.adapter = (Handle) SerializableObject.ReadEnum<Handle>(stream);
                // Set only after the enum value is read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// [Mapping] counterpart on 0x27 holding an ItemList&lt;LinkedRecord&gt; as its whole body.
    /// </summary>
    [Mapping]
    internal class GetLinkAdaptersArray : ReadableValue<GetLinkAdaptersArray>
    {
        private ItemList<LinkedRecord> entries;
        public const byte OpCodeValue = 0x27;

        /// Create Default instance.
        public GetLinkAdaptersArray()
        {
            // Starts with a freshly constructed list.
            this.entries = new ItemList<LinkedRecord>();
        }

        /// Create instance with parameters.
        public GetLinkAdaptersArray(ItemList<LinkedRecord> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// Converts to and from an array through ItemList's explicit casts; assigning replaces the
        /// whole stored list.
        /// </summary>
        public LinkedRecord[] Entries
        {
            get
            {
                return (LinkedRecord[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<LinkedRecord>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetLinkAdapters";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 3;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // Only the list is written; there is no Handle field here.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Reads the list into the field; on failure the catch marks Faulted and rethrows.
                TypeCodes.ReadInstance<ItemList<LinkedRecord>>(stream, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Opcode 0x28 message, marked Obsolete so any code that uses it gets a compiler warning. Its
    /// body is one ItemList&lt;SingleValueRecord&gt;, the same list type GetActiveRadioArray
    /// carries for 0x29.
    /// </summary>
    [Sequence]
    [Obsolete]
    internal class SetActiveRadio : ValueRecord<SetActiveRadio>
    {
        /// <summary>
        /// Sole field; Write and Read handle only this list.
        /// </summary>
        private ItemList<SingleValueRecord> entries;
        /// <summary>
        /// The decimal 40 equals 0x28.
        /// </summary>
        public const byte OpCodeValue = 40;

        /// Create Default instance.
        public SetActiveRadio()
        {
            // Starts with a freshly constructed list so Write has an object to call.
            this.entries = new ItemList<SingleValueRecord>();
        }

        /// Create instance with parameters.
        public SetActiveRadio(ItemList<SingleValueRecord> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// Array view over the list through ItemList's cast operators; the setter replaces the
        /// stored list.
        /// </summary>
        public SingleValueRecord[] Entries
        {
            get
            {
                return (SingleValueRecord[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<SingleValueRecord>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetActiveRadio";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // Descriptor 2, the same value as the 0x22 and 0x29 classes.
                return 2;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // All bytes of this message come from the list's Write.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Reads the whole list before marking Loaded.
                TypeCodes.ReadInstance<ItemList<SingleValueRecord>>(stream, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty-body [Mapping] counterpart on 0x28, also Obsolete; it writes and reads no bytes.
    /// </summary>
    [Mapping]
    [Obsolete]
    internal class SetActiveRadioNoPayload : ReadableValue<SetActiveRadioNoPayload>
    {
        /// <summary>
        /// Decimal 40, the same opcode as SetActiveRadio.
        /// </summary>
        public const byte OpCodeValue = 40;

        /// Create Default instance.
        public SetActiveRadioNoPayload()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetActiveRadio";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Zero-length body.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
        }

        /// <summary>
        /// Marks the instance Loaded without reading from the stream.
        /// </summary>
        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete [Sequence] message on opcode 0x29 with no fields: its body is empty, while its
    /// counterpart GetActiveRadioArray carries a list.
    /// </summary>
    [Sequence]
    [Obsolete]
    internal class GetActiveRadio : ValueRecord<GetActiveRadio>
    {
        public const byte OpCodeValue = 0x29;

        /// Create Default instance.
        public GetActiveRadio()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetActiveRadio";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Nothing is written, so the body for this message is empty.
        /// </summary>
        public override void Write(BinaryWriter stream)
        {
        }

        /// <summary>
        /// No bytes are consumed; Kind becomes Loaded at once.
        /// </summary>
        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete [Mapping] counterpart on 0x29 carrying an ItemList&lt;SingleValueRecord&gt;, the
    /// same list type SetActiveRadio sends on 0x28.
    /// </summary>
    [Mapping]
    [Obsolete]
    internal class GetActiveRadioArray : ReadableValue<GetActiveRadioArray>
    {
        private ItemList<SingleValueRecord> entries;
        public const byte OpCodeValue = 0x29;

        /// Create Default instance.
        public GetActiveRadioArray()
        {
            // Starts with a freshly constructed list.
            this.entries = new ItemList<SingleValueRecord>();
        }

        /// Create instance with parameters.
        public GetActiveRadioArray(ItemList<SingleValueRecord> entries)
        {
            this.entries = entries;
        }

        /// <summary>
        /// Array view over the list through ItemList's explicit casts; assigning replaces the
        /// stored list.
        /// </summary>
        public SingleValueRecord[] Entries
        {
            get
            {
                return (SingleValueRecord[]) this.entries;
            }
            set
            {
                this.entries = (ItemList<SingleValueRecord>) value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpCodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetActiveRadio";
            }
        }

        public override byte Level
        {
            get
            {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return 2;
            }
        }

        public override void Write(BinaryWriter stream)
        {
            try
            {
                // Only the list is written.
                this.entries.Write(stream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader stream, int nSize)
        {
            try
            {
                // Reads the list into the field, then marks Loaded; a failure marks Faulted and
                // rethrows.
                TypeCodes.ReadInstance<ItemList<SingleValueRecord>>(stream, out this.entries);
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
