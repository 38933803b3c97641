/*
 * Defines the binary messages of one device interface: port-addressed messages with codes 50 to 53
 * built on ReadableValue or ValueRecord, and root blocks built on BinaryRecord and keyed by ushort
 * ids from 65281 to 65293. Apart from the payload accessors and equality members, every getter
 * returns a constant. Write sends each field to the BinaryWriter in declaration order. Read fills
 * the same fields in the same order through TypeCodes.ReadInstance and then sets Kind to Loaded;
 * any exception sets Kind to Faulted and is rethrown. Codes 51, 52 and 53 are each used by one
 * ValueRecord type and one ReadableValue type.
 */
namespace Messages {
    using System;
    using System.IO;
    using System.ComponentModel;

    
    /// <summary>
    /// Request with no body for port 50. Level 255 and Descriptor 0 are the same for every message
    /// in this file.
    /// </summary>
    [MappingAttribute()]
    internal class SetNextServiceDateCommand2 : ReadableValue<SetNextServiceDateCommand2> {
        
        /// <summary>
        /// Byte constant that Port returns. Within this file, two classes share a code only at 51,
        /// 52 and 53, always one ValueRecord with SequenceAttribute and one ReadableValue with
        /// MappingAttribute, so a new message here needs a code that is not yet taken.
        /// </summary>
        public const byte CommandCode = 50;
        
        public SetNextServiceDateCommand2() {
        }
        
        /// <summary>
        /// The attribute declares false as the default, and the getter returns that same false
        /// whatever the instance holds, so the two never disagree.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        /// <summary>
        /// The label drops the trailing 2 that is in the class name, so searching for the type name
        /// will not find this string.
        /// </summary>
        public override string Label {
            get {
                return ("SetNextServiceDate");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// The int 0 becomes a UInt16Value through that type's explicit conversion. Every message
        /// in this file returns the same 0.
        /// </summary>
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// Empty body: the command is identified only by its code, so nothing is written.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        /// <summary>
        /// size is ignored; no bytes are read, so a sender that appends data would leave those
        /// bytes in the stream for the next reader.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            // Only the Kind assignment is inside the try, so the reader position is the same after
            // Read as before, and Kind becomes Loaded as soon as Read is called.
            try {
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    
    /// <summary>
    /// Request with no body for port 51; GetHwWarrantyDateRecord shares code 51 and carries the
    /// reply data.
    /// </summary>
    [SequenceAttribute()]
    internal class GetHwWarrantyDateCommand : ValueRecord<GetHwWarrantyDateCommand> {
        
        /// <summary>
        /// Same value as GetHwWarrantyDateRecord.CommandCode. Here the ValueRecord side of port 51
        /// has the empty body and the ReadableValue side carries the data; port 52 is arranged the
        /// other way round.
        /// </summary>
        public const byte CommandCode = 51;
        
        public GetHwWarrantyDateCommand() {
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        /// <summary>
        /// Identical to the label of GetHwWarrantyDateRecord, so Label alone cannot tell the two
        /// apart; the type or its base class is what differs.
        /// </summary>
        public override string Label {
            get {
                return ("GetHwWarrantyDate");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// Nothing is written, unlike GetHwWarrantyDateRecord, which writes its DataPairRecord
        /// under the same code.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        /// <summary>
        /// size is never consulted and the reader is never advanced; Kind becomes Loaded on every
        /// call.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    
    /// <summary>
    /// Reply for port 51 carrying one DataPairRecord. The parameterless constructor creates an
    /// empty payload so Write never starts with null.
    /// </summary>
    [MappingAttribute()]
    internal class GetHwWarrantyDateRecord : ReadableValue<GetHwWarrantyDateRecord> {
        
        /// <summary>
        /// Holds the reply body. Read and the Payload setter replace it, and Write sends it as it
        /// stands.
        /// </summary>
        private DataPairRecord payload;
        
        public const byte CommandCode = 51;
        
        public GetHwWarrantyDateRecord() {
            this.payload = new DataPairRecord();
        }

        /// <summary>
        /// Stores the argument with no null check. A null here is only noticed when Write calls
        /// through it and throws.
        /// </summary>
        public GetHwWarrantyDateRecord(DataPairRecord payload) {
            this.payload = payload;
        }
        
        /// <summary>
        /// Reads and replaces the field directly with no validation; a value set here is exactly
        /// what the next Write sends.
        /// </summary>
        public DataPairRecord Payload {
            get {
                return this.payload;
            }
            set {
                this.payload = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        public override string Label {
            get {
                return ("GetHwWarrantyDate");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// The whole body is DataPairRecord.Write. The catch uses a bare throw, which rethrows with
        /// the original stack trace and leaves the writer at wherever the payload stopped.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.payload.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// ReadInstance assigns payload through its out argument, so after a successful Read the
        /// field holds what was read, not the instance made by the constructor. size is not passed
        /// on.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.payload);
                // Reached only after the payload read returns; if ReadInstance throws, this is
                // skipped and the catch sets Faulted instead.
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    
    /// <summary>
    /// Record side of port 52. Port returns CommandCode.
    /// </summary>
    [SequenceAttribute()]
    internal class SetHwWarrantyDateRecord : ValueRecord<SetHwWarrantyDateRecord> {
        
        /// <summary>
        /// DataPairRecord carried by the ValueRecord side of port 52; SetHwWarrantyDateCommand, the
        /// ReadableValue side, carries nothing.
        /// </summary>
        private DataPairRecord payload;
        
        public const byte CommandCode = 52;
        
        /// <summary>
        /// Starts from a new DataPairRecord, so Write has a payload to send even before Read or the
        /// setter has run.
        /// </summary>
        public SetHwWarrantyDateRecord() {
            this.payload = new DataPairRecord();
        }

        public SetHwWarrantyDateRecord(DataPairRecord payload) {
            this.payload = payload;
        }
        
        /// <summary>
        /// No validation: whatever is assigned here, null included, is what Write later calls Write
        /// on.
        /// </summary>
        public DataPairRecord Payload {
            get {
                return this.payload;
            }
            set {
                this.payload = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        /// <summary>
        /// Same label as SetHwWarrantyDateCommand; code, port and label all match between the two,
        /// and only the body differs.
        /// </summary>
        public override string Label {
            get {
                return ("SetHwWarrantyDate");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // Throws if payload was set to null through the property or the second
                // constructor; the catch only rethrows and adds no handling.
                this.payload.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // Replaces the payload with a freshly read instance; on failure Kind becomes
                // Faulted and the exception propagates, so payload may be left partly read or
                // unassigned.
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command side of port 52; pairs with SetHwWarrantyDateRecord, which shares CommandCode 52 but
    /// carries a DataPairRecord. Keep the two codes and Port values equal when editing either.
    /// </summary>
    [MappingAttribute()]
    internal class SetHwWarrantyDateCommand : ReadableValue<SetHwWarrantyDateCommand> {
        
        /// <summary>
        /// Must equal SetHwWarrantyDateRecord.CommandCode, since Port on both types returns its own
        /// constant.
        /// </summary>
        public const byte CommandCode = 52;
        
        public SetHwWarrantyDateCommand() {
        }
        
        /// <summary>
        /// The request carries no payload: Write emits nothing and Read consumes nothing, yet Read
        /// still marks the packet Loaded.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        public override string Label {
            get {
                return ("SetHwWarrantyDate");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// No bytes. For port 52, the DataPairRecord travels only in SetHwWarrantyDateRecord.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        /// <summary>
        /// size is ignored here as in every Read in this file; no Read shown uses it.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Port 53 carries a SessionInfo in this direction and a BoolValue in
    /// VerifyConfigurationPayload; both use CommandCode 53.
    /// </summary>
    [SequenceAttribute()]
    internal class VerifyConfigurationRecord : ValueRecord<VerifyConfigurationRecord> {
        
        /// <summary>
        /// SessionInfo body. The constructor without arguments creates one, and Read replaces it
        /// with the instance ReadInstance produces.
        /// </summary>
        private SessionInfo payload;
        
        public const byte CommandCode = 53;
        
        /// <summary>
        /// Gives Write a SessionInfo to send before any Read or assignment.
        /// </summary>
        public VerifyConfigurationRecord() {
            this.payload = new SessionInfo();
        }

        /// <summary>
        /// Keeps the given SessionInfo as is; null is accepted here and only fails once Write
        /// reaches it.
        /// </summary>
        public VerifyConfigurationRecord(SessionInfo payload) {
            this.payload = payload;
        }
        
        public SessionInfo Payload {
            get {
                return this.payload;
            }
            set {
                this.payload = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        public override string Label {
            get {
                return ("VerifyConfiguration");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// What goes out is exactly what SessionInfo.Write emits; this method adds no length, code
        /// or header bytes of its own.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.payload.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// A failure inside the SessionInfo read leaves Kind Faulted and payload in whatever state
        /// the out assignment reached before the throw.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                TypeCodes.ReadInstance<SessionInfo>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Port 53 message whose body is a single BoolValue; it shares code 53 with
    /// VerifyConfigurationRecord.
    /// </summary>
    [MappingAttribute()]
    internal class VerifyConfigurationPayload : ReadableValue<VerifyConfigurationPayload> {
        
        /// <summary>
        /// Single flag, created empty by the parameterless constructor and replaced by Read.
        /// </summary>
        private BoolValue payload;
        
        /// <summary>
        /// Shared with VerifyConfigurationRecord. Label is VerifyConfiguration in both, so only the
        /// type and the body (BoolValue here, SessionInfo there) tell them apart.
        /// </summary>
        public const byte CommandCode = 53;
        
        public VerifyConfigurationPayload() {
            this.payload = new BoolValue();
        }

        public VerifyConfigurationPayload(BoolValue payload) {
            this.payload = payload;
        }
        
        public BoolValue Payload {
            get {
                return this.payload;
            }
            set {
                this.payload = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        public override byte Port {
            get {
                return CommandCode;
            }
        }
        
        public override string Label {
            get {
                return ("VerifyConfiguration");
            }
        }
        
        public override byte Level {
            get {
                return 255;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }

        /// <summary>
        /// Writes the BoolValue alone. Its encoded width comes from BoolValue.Write, not from
        /// anything in this class.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.payload.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads one BoolValue and nothing more; size is not used to check or skip any remaining
        /// bytes.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                TypeCodes.ReadInstance<BoolValue>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Marked obsolete but still registered as a root block with wire id 65281; existing peers may
    /// still send it, so the id must not be reused.
    /// </summary>
    [global::System.ObsoleteAttribute()]
    [RootAttribute()]
    internal class RecordListBlock : BinaryRecord {

        /// <summary>
        /// Stored as an ItemList; the Items property exposes it as an array through explicit
        /// conversions in both directions.
        /// </summary>
        private ItemList<MountedDeviceV1> items;

        /// <summary>
        /// 65281 is 0xFF01. The block ids in this file are 0xFF01 to 0xFF04 and 0xFF08 to 0xFF0D.
        /// </summary>
        public const ushort Id = 65281;

        public RecordListBlock() {
            this.items = new ItemList<MountedDeviceV1>();
        }

        /// <summary>
        /// Keeps the caller's list as given: no copy is made and null is not rejected.
        /// </summary>
        public RecordListBlock(ItemList<MountedDeviceV1> items) {
            this.items = items;
        }

        /// <summary>
        /// The getter casts the list to an array and the setter casts back, so callers work with
        /// arrays while the field stays an ItemList.
        /// </summary>
        public MountedDeviceV1[] Items {
            get {
                return ((MountedDeviceV1[])(this.items));
            }
            set {
                this.items = ((ItemList<MountedDeviceV1>)(value));
            }
        }

        /// <summary>
        /// Returns the Id constant, so every instance of a block type reports the same wire id.
        /// </summary>
        public override ushort WireId {
            get {
                return Id;
            }
        }

        /// <summary>
        /// PayloadSize is a fixed value and does not track the list length written by Write; a list
        /// of any size still reports 2.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }

        /// <summary>
        /// 255, the largest byte value, is the version for every block here.
        /// </summary>
        public override byte Version {
            get {
                return 255;
            }
        }

        /// <summary>
        /// Every instance returns 0, so hash-based collections place all blocks in one bucket; this
        /// keeps hashing consistent with Equals while the contents can change.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Exactly the same type compares item lists; any other type, including subclasses, falls
        /// back to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            // A null argument is never equal; this check runs before GetType, which would
            // otherwise throw on null.
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(RecordListBlock))) {
                return base.Equals(obj);
            }
            RecordListBlock other = ((RecordListBlock)(obj));
            // The list's IsEqualTo is the only content check. A null items field on this side
            // throws here.
            if ((this.items.IsEqualTo(other.items) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two nulls are equal; a null left side with a non-null right is unequal; otherwise Equals
        /// decides, which returns false for a null right side.
        /// </summary>
        public static bool operator ==(RecordListBlock left, RecordListBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            // Only reached with a null left and a non-null right, because the case where both are
            // null has already returned true.
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        /// <summary>
        /// Defined as the negation of ==, so the two operators always give opposite answers for the
        /// same pair.
        /// </summary>
        public static bool operator !=(RecordListBlock left, RecordListBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// Only the list is written; how the count and elements are laid out is up to
        /// ItemList.Write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.items.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // size is not passed on; ReadInstance is given only the reader and the target
                // field.
                TypeCodes.ReadInstance<ItemList<MountedDeviceV1>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root block with id 65282 holding one ByteValue that starts at 20, compared by value and
    /// serialized as that single value.
    /// </summary>
    [RootAttribute()]
    internal class ValueBlock : BinaryRecord {
        
        private ByteValue value;
        
        /// <summary>
        /// 65282 is 0xFF02, one above RecordListBlock.
        /// </summary>
        public const ushort Id = 65282;
        
        public ValueBlock() {
            // Default value 20 is what an unset block sends.
            this.value = new ByteValue(20);
        }

        /// <summary>
        /// Stores the given ByteValue with no null check; Equals and Write both call through it
        /// later.
        /// </summary>
        public ValueBlock(ByteValue value) {
            this.value = value;
        }
        
        public ByteValue Value {
            get {
                return this.value;
            }
            set {
                this.value = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Reports 2 although the value is a ByteValue; the reported size is not derived from what
        /// Write emits.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// Every block here hashes to 0, so a dictionary or set of blocks finds an entry by calling
        /// Equals on each stored candidate.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(ValueBlock))) {
                return base.Equals(obj);
            }
            ValueBlock other = ((ValueBlock)(obj));
            // Compares with ByteValue.Equals; this.value must be non-null or the call throws
            // before any result.
            if ((this.value.Equals(other.value) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(ValueBlock left, ValueBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(ValueBlock left, ValueBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// Writes only the ByteValue; without a Read or an assignment, that is the 20 set by the
        /// default constructor.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.value.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // On a successful read, the 20 set by the default constructor is replaced by the
                // value from the stream.
                TypeCodes.ReadInstance<ByteValue>(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete root block with id 65283; the default limit is 300.
    /// </summary>
    [global::System.ObsoleteAttribute()]
    [RootAttribute()]
    internal class LimitBlock : BinaryRecord {
        
        /// <summary>
        /// 16-bit value; the default of 300 needs more than 8 bits, so it could not be held in the
        /// ByteValue that ValueBlock uses.
        /// </summary>
        private UInt16Value value;
        
        /// <summary>
        /// 65283 is 0xFF03.
        /// </summary>
        public const ushort Id = 65283;
        
        public LimitBlock() {
            this.value = new UInt16Value(300);
        }

        /// <summary>
        /// Keeps the supplied UInt16Value as is; null is not checked.
        /// </summary>
        public LimitBlock(UInt16Value value) {
            this.value = value;
        }
        
        public UInt16Value Value {
            get {
                return this.value;
            }
            set {
                this.value = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// 2 is the width of one 16-bit value, provided UInt16Value writes two bytes.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(LimitBlock))) {
                return base.Equals(obj);
            }
            LimitBlock other = ((LimitBlock)(obj));
            // Value equality through UInt16Value.Equals: two blocks each holding 300 compare equal
            // even when they are separate instances.
            if ((this.value.Equals(other.value) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(LimitBlock left, LimitBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(LimitBlock left, LimitBlock right) {
            return !(left == right);
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.value.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // After a successful Read, the default 300 is replaced by the value read from the
                // stream.
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Root block with id 65284 carrying one UnicodeStringValue, empty by default, compared by
    /// string value.
    /// </summary>
    [RootAttribute()]
    internal class RecordBlock : BinaryRecord {
        
        private UnicodeStringValue record;
        
        /// <summary>
        /// 65284 is 0xFF04; in this file the next id is PairBlock's 65288.
        /// </summary>
        public const ushort Id = 65284;
        
        public RecordBlock() {
            this.record = new UnicodeStringValue();
        }

        /// <summary>
        /// Stores the given string value unchanged; a null argument only fails later, in Equals or
        /// Write.
        /// </summary>
        public RecordBlock(UnicodeStringValue record) {
            this.record = record;
        }
        
        public UnicodeStringValue Record {
            get {
                return this.record;
            }
            set {
                this.record = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Reports 16 whatever the string length; Write emits the full string, so the actual byte
        /// count can differ.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 16;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(RecordBlock))) {
                return base.Equals(obj);
            }
            RecordBlock other = ((RecordBlock)(obj));
            // The string is compared with UnicodeStringValue.Equals, not with IsEqualTo as the
            // list and flag fields are.
            if ((this.record.Equals(other.record) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(RecordBlock left, RecordBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(RecordBlock left, RecordBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// Sends the whole string as UnicodeStringValue.Write emits it; nothing here trims it to
        /// the reported PayloadSize.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.record.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // Replaces record with the string read; size is not used to bound that read.
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.record);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Order matters on the wire: the ASCII string is written and read before the flag, and Read
    /// must mirror Write.
    /// </summary>
    [RootAttribute()]
    internal class PairBlock : BinaryRecord {
        
        /// <summary>
        /// Written and read first; Read must take it before the flag.
        /// </summary>
        private AsciiStringValue first;
        
        /// <summary>
        /// Written and read after the string.
        /// </summary>
        private BoolValue second;
        
        /// <summary>
        /// 65288 is 0xFF08.
        /// </summary>
        public const ushort Id = 65288;
        
        public PairBlock() {
            this.first = new AsciiStringValue();
            this.second = new BoolValue();
        }

        /// <summary>
        /// Both arguments are stored as given. A null first makes Write throw before anything is
        /// written for second, and also makes Equals throw.
        /// </summary>
        public PairBlock(AsciiStringValue first, BoolValue second) {
            this.first = first;
            this.second = second;
        }
        
        public AsciiStringValue First {
            get {
                return this.first;
            }
            set {
                this.first = value;
            }
        }
        
        public BoolValue Second {
            get {
                return this.second;
            }
            set {
                this.second = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Same constant 2 as the other list and single-value blocks, even though two fields are
        /// written here.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(PairBlock))) {
                return base.Equals(obj);
            }
            PairBlock other = ((PairBlock)(obj));
            // The string uses Equals and the flag uses IsEqualTo; both must match for the blocks
            // to be equal.
            if ((this.first.Equals(other.first) == false)) {
                return false;
            }
            if ((this.second.IsEqualTo(other.second) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(PairBlock left, PairBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(PairBlock left, PairBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// If first.Write throws, second is never written and the exception rethrows with the
        /// writer partway through the block.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.first.Write(writer);
                this.second.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // If this read throws, second keeps its previous value and Kind becomes Faulted.
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.first);
                TypeCodes.ReadInstance<BoolValue>(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Two 32-bit counters written first then second; Read must keep the same order or the counters
    /// swap.
    /// </summary>
    [RootAttribute()]
    internal class CounterPairBlock : BinaryRecord {
        
        /// <summary>
        /// Written and read before second; both are 32-bit values.
        /// </summary>
        private UInt32Value first;
        
        private UInt32Value second;
        
        /// <summary>
        /// 65289 is 0xFF09.
        /// </summary>
        public const ushort Id = 65289;
        
        public CounterPairBlock() {
            this.first = new UInt32Value();
            this.second = new UInt32Value();
        }

        /// <summary>
        /// Both counters are stored as passed. Equals and Write call through first before second,
        /// so a null first throws there first.
        /// </summary>
        public CounterPairBlock(UInt32Value first, UInt32Value second) {
            this.first = first;
            this.second = second;
        }
        
        public UInt32Value First {
            get {
                return this.first;
            }
            set {
                this.first = value;
            }
        }
        
        public UInt32Value Second {
            get {
                return this.second;
            }
            set {
                this.second = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Reports 4 although two 32-bit values are written, for 8 bytes of content if each writes
        /// 4 bytes.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 4;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(CounterPairBlock))) {
                return base.Equals(obj);
            }
            CounterPairBlock other = ((CounterPairBlock)(obj));
            // first is checked before second; a difference in first returns false without looking
            // at second.
            if ((this.first.Equals(other.first) == false)) {
                return false;
            }
            if ((this.second.Equals(other.second) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(CounterPairBlock left, CounterPairBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(CounterPairBlock left, CounterPairBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// first is written, then second; a throw in first.Write means second is never written.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.first.Write(writer);
                this.second.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // If reading first throws, second keeps its old value. If reading second throws,
                // first already holds the new value, so a Faulted block can mix old and new
                // counters.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.first);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    
    /// <summary>
    /// One flag under id 65290; PayloadSize reports 4 regardless of the flag's encoded size.
    /// </summary>
    [RootAttribute()]
    internal class SingleRecordBlock : BinaryRecord {
        
        /// <summary>
        /// Single flag, created empty by default and replaced by Read.
        /// </summary>
        private BoolValue record;
        
        /// <summary>
        /// 65290 is 0xFF0A.
        /// </summary>
        public const ushort Id = 65290;
        
        public SingleRecordBlock() {
            this.record = new BoolValue();
        }

        /// <summary>
        /// Stores the given flag; null is not rejected here and only throws later, in Equals or
        /// Write.
        /// </summary>
        public SingleRecordBlock(BoolValue record) {
            this.record = record;
        }
        
        public BoolValue Record {
            get {
                return this.record;
            }
            set {
                this.record = value;
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        public override ushort PayloadSize {
            get {
                return 4;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(SingleRecordBlock))) {
                return base.Equals(obj);
            }
            SingleRecordBlock other = ((SingleRecordBlock)(obj));
            // The flag is compared with IsEqualTo, the same way PairBlock compares its second
            // field.
            if ((this.record.IsEqualTo(other.record) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(SingleRecordBlock left, SingleRecordBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(SingleRecordBlock left, SingleRecordBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// Writes the flag alone; no other field precedes or follows it.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.record.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // Replaces record with the flag read; Kind is set to Loaded only if this read
                // returns.
                TypeCodes.ReadInstance<BoolValue>(reader, out this.record);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Id 65293 comes after 65291 and 65292 in this file; ids are matched by value, not by order of
    /// declaration.
    /// </summary>
    [RootAttribute()]
    internal class MixedBlock : BinaryRecord {
        
        /// <summary>
        /// Counter written and read before tail.
        /// </summary>
        private UInt32Value head;
        
        /// <summary>
        /// List of DataPairRecord, the same element type carried by the port 51 and 52 messages.
        /// </summary>
        private ItemList<DataPairRecord> tail;
        
        /// <summary>
        /// 65293 is 0xFF0D, the highest id here. ListBlock (65291) and EntryListBlock (65292) are
        /// declared after this class.
        /// </summary>
        public const ushort Id = 65293;
        
        public MixedBlock() {
            this.head = new UInt32Value();
            this.tail = new ItemList<DataPairRecord>();
        }

        public MixedBlock(UInt32Value head, ItemList<DataPairRecord> tail) {
            this.head = head;
            this.tail = tail;
        }
        
        public UInt32Value Head {
            get {
                return this.head;
            }
            set {
                this.head = value;
            }
        }
        
        /// <summary>
        /// Converts between ItemList and array in both directions through explicit conversions, the
        /// same way the other list blocks expose their items.
        /// </summary>
        public DataPairRecord[] Tail {
            get {
                return ((DataPairRecord[])(this.tail));
            }
            set {
                this.tail = ((ItemList<DataPairRecord>)(value));
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// A constant 2 whatever the list length and the counter written before it.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(MixedBlock))) {
                return base.Equals(obj);
            }
            MixedBlock other = ((MixedBlock)(obj));
            // The counter is compared with Equals first, and the list with IsEqualTo only when the
            // counters match.
            if ((this.head.Equals(other.head) == false)) {
                return false;
            }
            if ((this.tail.IsEqualTo(other.tail) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(MixedBlock left, MixedBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(MixedBlock left, MixedBlock right) {
            return !(left == right);
        }
        
        /// <summary>
        /// The counter precedes the list; Read takes them in the same order, so neither can be
        /// reordered alone.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.head.Write(writer);
                this.tail.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // A throw while reading tail leaves head already replaced by the new counter, with
                // Kind set to Faulted.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.head);
                TypeCodes.ReadInstance<ItemList<DataPairRecord>>(reader, out this.tail);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// List of ViewSettings under id 65291; an empty list is created by default so Write has a list
    /// to emit.
    /// </summary>
    [RootAttribute()]
    internal class ListBlock : BinaryRecord {
        
        /// <summary>
        /// List of ViewSettings, exposed as an array by Items.
        /// </summary>
        private ItemList<ViewSettings> items;

        /// <summary>
        /// 65291 is 0xFF0B.
        /// </summary>
        public const ushort Id = 65291;

        public ListBlock() {
            this.items = new ItemList<ViewSettings>();
        }

        /// <summary>
        /// Keeps the caller's list without a copy or a null check.
        /// </summary>
        public ListBlock(ItemList<ViewSettings> items) {
            this.items = items;
        }

        /// <summary>
        /// The setter passes whatever array it receives, null included, to the ItemList conversion.
        /// </summary>
        public ViewSettings[] Items {
            get {
                return ((ViewSettings[])(this.items));
            }
            set {
                this.items = ((ItemList<ViewSettings>)(value));
            }
        }

        public override ushort WireId {
            get {
                return Id;
            }
        }

        public override ushort PayloadSize {
            get {
                return 2;
            }
        }

        public override byte Version {
            get {
                return 255;
            }
        }

        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(ListBlock))) {
                return base.Equals(obj);
            }
            ListBlock other = ((ListBlock)(obj));
            // The only content check is the list's IsEqualTo; a null items field on this side
            // throws.
            if ((this.items.IsEqualTo(other.items) == false)) {
                return false;
            }
            return true;
        }

        public static bool operator ==(ListBlock left, ListBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(ListBlock left, ListBlock right) {
            return !(left == right);
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The list alone makes up the block body.
                this.items.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // Replaces the list with the one read; size is not passed on.
                TypeCodes.ReadInstance<ItemList<ViewSettings>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// List of CacheRoot entries under id 65292; equality compares the lists element by element
    /// through IsEqualTo.
    /// </summary>
    [RootAttribute()]
    internal class EntryListBlock : BinaryRecord {
        
        /// <summary>
        /// List of CacheRoot, empty by default and exposed as an array by Items.
        /// </summary>
        private ItemList<CacheRoot> items;
        
        /// <summary>
        /// 65292 is 0xFF0C.
        /// </summary>
        public const ushort Id = 65292;
        
        public EntryListBlock() {
            this.items = new ItemList<CacheRoot>();
        }

        /// <summary>
        /// Stores the given list directly; null is not checked here.
        /// </summary>
        public EntryListBlock(ItemList<CacheRoot> items) {
            this.items = items;
        }
        
        /// <summary>
        /// Same array conversion pattern as ListBlock and RecordListBlock, in both directions.
        /// </summary>
        public CacheRoot[] Items {
            get {
                return ((CacheRoot[])(this.items));
            }
            set {
                this.items = ((ItemList<CacheRoot>)(value));
            }
        }
        
        public override ushort WireId {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// A constant 2, the same as the other list blocks, whatever the list length.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 2;
            }
        }
        
        public override byte Version {
            get {
                return 255;
            }
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            if ((obj.GetType() != typeof(EntryListBlock))) {
                return base.Equals(obj);
            }
            EntryListBlock other = ((EntryListBlock)(obj));
            // Uses IsEqualTo on the list; this side's list must be non-null or the call throws.
            if ((this.items.IsEqualTo(other.items) == false)) {
                return false;
            }
            return true;
        }
        
        public static bool operator ==(EntryListBlock left, EntryListBlock right) {
            if (((object)(left) == null)) {
                if (((object)(right) == null)) {
                    return true;
                }
            }
            if (((object)(left) == null)) {
                return false;
            }
            return left.Equals(right);
        }
        
        public static bool operator !=(EntryListBlock left, EntryListBlock right) {
            return !(left == right);
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The list alone is written; its count and element layout come from
                // ItemList.Write.
                this.items.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int size) {
            try {
                // Replaces items with the list read; if this throws, Kind is Faulted and the
                // exception reaches the caller.
                TypeCodes.ReadInstance<ItemList<CacheRoot>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
