/*
 * Defines three record types that each hold an ordered set of typed value objects and move them to
 * and from a binary stream through the BinaryRecord base. Each record writes its fields one after
 * another by calling each field's own Write. It reads them back in the same order with
 * TypeCodes.ReadInto, so the field order shared by Write and Read is the record's byte layout and
 * the two must change together. Read sets Kind to Loaded only after every field succeeds, and sets
 * it to Faulted before rethrowing any failure. Equality compares the fields one by one, and only
 * between instances of exactly the same class.
 */
namespace Messages {
    using System;
    using System.IO;

    /// <summary>
    /// Carries twelve fields, from single numeric values through a blob, a flag and an ASCII string
    /// to a nested DataPairRecord. The nested record is written and read like any other field, so
    /// its bytes follow the title directly.
    /// </summary>
    [Root]
    internal class SessionRecord2: BinaryRecord {
        private ByteValue header;
        private UInt16Value flags;
        private UInt32Value counter;
        private SByteValue timestamp;
        private Int16Value checksum;
        private Int32Value priority;
        private SingleValue weight;
        private DoubleValue origin;
        private BlobValue payload;
        private BoolValue marker;
        private AsciiStringValue title;
        private DataPairRecord extra;

        /// <summary>
        /// Gives every field a fresh value object, so Write and Equals meet no null field on a
        /// default-built record. Most fields start from preset values, while timestamp, payload and
        /// extra use their parameterless constructors.
        /// </summary>
        public SessionRecord2() {
            this.header = new ByteValue(8);
            this.flags = new UInt16Value(0x10);
            this.counter = new UInt32Value(0x20);
            this.timestamp = new SByteValue();
            this.checksum = new Int16Value(6);
            this.priority = new Int32Value(2);
            this.weight = new SingleValue(3232f);
            this.origin = new DoubleValue(6464);
            this.payload = new BlobValue();
            this.marker = new BoolValue(true);
            this.title = new AsciiStringValue(@"NaN");
            this.extra = new DataPairRecord();
        }
        
        /// <summary>
        /// Stores the given objects as they are, with no null checks. A null argument makes Write
        /// or Equals throw NullReferenceException once it reaches that field on this instance.
        /// </summary>
        public SessionRecord2(ByteValue header, UInt16Value flags, UInt32Value counter, SByteValue timestamp, Int16Value checksum, Int32Value priority, SingleValue weight, DoubleValue origin, BlobValue payload, BoolValue marker, AsciiStringValue title, DataPairRecord extra) {
            this.header = header;
            this.flags = flags;
            this.counter = counter;
            this.timestamp = timestamp;
            this.checksum = checksum;
            this.priority = priority;
            this.weight = weight;
            this.origin = origin;
            this.payload = payload;
            this.marker = marker;
            this.title = title;
            this.extra = extra;
        }
        
        /// <summary>
        /// Each property below just reads or replaces the backing field without validation. The
        /// replaced object is what Write, Read and Equals work on from then on.
        /// </summary>
        public ByteValue Header {
            set {
                this.header = value;
            }
            
            get {
                return this.header;
            }
        }
        
        public UInt16Value Flags {
            set {
                this.flags = value;
            }
            
            get {
                return this.flags;
            }
        }
        
        public UInt32Value Counter {
            set {
                this.counter = value;
            }
            
            get {
                return this.counter;
            }
        }
        
        public SByteValue Timestamp {
            set {
                this.timestamp = value;
            }
            
            get {
                return this.timestamp;
            }
        }
        
        public Int16Value Checksum {
            set {
                this.checksum = value;
            }
            
            get {
                return this.checksum;
            }
        }
        
        public Int32Value Priority {
            set {
                this.priority = value;
            }
            
            get {
                return this.priority;
            }
        }
        
        public SingleValue Weight {
            set {
                this.weight = value;
            }
            
            get {
                return this.weight;
            }
        }
        
        public DoubleValue Origin {
            set {
                this.origin = value;
            }
            
            get {
                return this.origin;
            }
        }
        
        public BlobValue Payload {
            set {
                this.payload = value;
            }
            
            get {
                return this.payload;
            }
        }
        
        public BoolValue Marker {
            set {
                this.marker = value;
            }
            
            get {
                return this.marker;
            }
        }
        
        public AsciiStringValue Title {
            set {
                this.title = value;
            }
            
            get {
                return this.title;
            }
        }
        
        public DataPairRecord Extra {
            set {
                this.extra = value;
            }
            
            get {
                return this.extra;
            }
        }
        
        /// <summary>
        /// The three overrides return fixed constants that do not depend on field contents.
        /// PayloadSize stays the same whatever the blob or the title holds.
        /// </summary>
        public override ushort WireId {
            get {
                return 0x1903;
            }
        }
        
        public override ushort PayloadSize {
            get {
                return 0x0020;
            }
        }
        
        public override byte Version {
            get {
                return 0x19;
            }
        }
        
        /// <summary>
        /// Returns the same value for every instance, so records that Equals treats as equal always
        /// share a hash code. Hashed collections therefore decide every lookup through Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Matches only when obj's runtime type is exactly SessionRecord2, so a subclass instance
        /// does not qualify. Fields are checked in declaration order, and the first difference
        /// returns false. For example, two records that differ only in title pass every check
        /// through marker and fail at title. Any other type is handed to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null)
                return false;
            if(obj.GetType() == typeof(SessionRecord2)) {
                SessionRecord2 other = ((SessionRecord2)(obj));
                if(!this.header.Equals(other.header))
                    return false;
                if(!this.flags.Equals(other.flags))
                    return false;
                if(!this.counter.Equals(other.counter))
                    return false;
                if(!this.timestamp.Equals(other.timestamp))
                    return false;
                if(!this.checksum.Equals(other.checksum))
                    return false;
                if(!this.priority.Equals(other.priority))
                    return false;
                if(!this.weight.Equals(other.weight))
                    return false;
                if(!this.origin.Equals(other.origin))
                    return false;
                if(!this.payload.Equals(other.payload))
                    return false;
                // The marker alone is compared through IsEqualTo instead of Equals, so its
                // equality comes from that method.
                if(!this.marker.IsEqualTo(other.marker))
                    return false;
                if(!this.title.Equals(other.title))
                    return false;
                return this.extra.Equals(other.extra);
            }
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Casting to object keeps the null tests from calling this operator again. With a and b
        /// both null the result is true; with a null and b a record it is false. Otherwise Equals
        /// decides, and Equals returns false for a null b.
        /// </summary>
        public static bool operator==(SessionRecord2 a, SessionRecord2 b) {
            if((object)a == null)
                return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator!=(SessionRecord2 a, SessionRecord2 b) {
            return !(a == b);
        }

        /// <summary>
        /// Emits the fields in the order they are declared, each through its own Write, and adds no
        /// prefix of its own. The catch rethrows the exception unchanged, so a writer failure
        /// reaches the caller and leaves whatever fields were already written in the stream.
        /// </summary>
        public override void Write(BinaryWriter writer) {
            try {
                this.header.Write(writer);
                this.flags.Write(writer);
                this.counter.Write(writer);
                this.timestamp.Write(writer);
                this.checksum.Write(writer);
                this.priority.Write(writer);
                this.weight.Write(writer);
                this.origin.Write(writer);
                this.payload.Write(writer);
                this.marker.Write(writer);
                this.title.Write(writer);
                this.extra.Write(writer);
            }
            catch(System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads each field with TypeCodes.ReadInto in exactly the order Write emits them,
        /// replacing the field objects through the out arguments. Fields read before a failure keep
        /// their newly read values.
        /// </summary>
        public override void Read(BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<ByteValue>(reader, out this.header);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.flags);
                TypeCodes.ReadInto<UInt32Value>(reader, out this.counter);
                TypeCodes.ReadInto<SByteValue>(reader, out this.timestamp);
                TypeCodes.ReadInto<Int16Value>(reader, out this.checksum);
                TypeCodes.ReadInto<Int32Value>(reader, out this.priority);
                TypeCodes.ReadInto<SingleValue>(reader, out this.weight);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.origin);
                TypeCodes.ReadInto<BlobValue>(reader, out this.payload);
                TypeCodes.ReadInto<BoolValue>(reader, out this.marker);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.title);
                TypeCodes.ReadInto<DataPairRecord>(reader, out this.extra);
                // Set only after the last field is read, so Loaded means every field came through.
                this.Kind = PacketKind.Loaded;
            }
            catch(System.Exception) {
                // Faulted is recorded before the rethrow, so the record's state shows the failure
                // even though the exception still reaches the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Holds three fields, anchor, path and tag, which are written and read in that order with the
    /// same pattern as SessionRecord2.
    /// </summary>
    [Root]
    internal class HeaderRecord: BinaryRecord {
        private UInt32Value anchor;
        private UnicodeStringValue path;
        private UInt16Value tag;

        /// <summary>
        /// Uses each value type's parameterless constructor, so the fields are non-null but carry
        /// whatever initial value those types choose.
        /// </summary>
        public HeaderRecord() {
            this.anchor = new UInt32Value();
            this.path = new UnicodeStringValue();
            this.tag = new UInt16Value();
        }
        
        /// <summary>
        /// Assigns the arguments without checks; a null argument fails later in Write or Equals
        /// rather than here.
        /// </summary>
        public HeaderRecord(UInt32Value anchor, UnicodeStringValue path, UInt16Value tag) {
            this.anchor = anchor;
            this.path = path;
            this.tag = tag;
        }
        
        public UInt32Value Anchor {
            get {
                return this.anchor;
            }
            
            set {
                this.anchor = value;
            }
        }
        
        public UnicodeStringValue Path {
            get {
                return this.path;
            }
            
            set {
                this.path = value;
            }
        }
        
        public UInt16Value Tag {
            get {
                return this.tag;
            }
            
            set {
                this.tag = value;
            }
        }
        
        /// <summary>
        /// Fixed constants that do not vary with the field contents, as in the other records.
        /// </summary>
        public override ushort WireId {
            get {
                return 0xff05;
            }
        }
        
        public override ushort PayloadSize {
            get {
                return 0x0002;
            }
        }
        
        public override byte Version {
            get {
                return 0xff;
            }
        }
        
        /// <summary>
        /// A constant hash keeps equal headers on the same code regardless of their fields.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Uses the same exact-type rule as SessionRecord2. All three fields must match, and the
        /// first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null)
                return false;
            if(obj.GetType() == typeof(HeaderRecord)) {
                HeaderRecord other = ((HeaderRecord)(obj));
                if(!this.anchor.Equals(other.anchor))
                    return false;
                if(!this.path.Equals(other.path))
                    return false;
                if(!this.tag.Equals(other.tag))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Two null references compare equal; otherwise a null left side is unequal and a non-null
        /// one defers to Equals.
        /// </summary>
        public static bool operator==(HeaderRecord a, HeaderRecord b) {
            if((object)a == null)
                return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator!=(HeaderRecord a, HeaderRecord b) {
            return !(a == b);
        }

        /// <summary>
        /// The byte order anchor, path, tag is the layout that Read expects.
        /// </summary>
        public override void Write(BinaryWriter writer) {
            try {
                this.anchor.Write(writer);
                this.path.Write(writer);
                this.tag.Write(writer);
            }
            catch(System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Must read in the same anchor, path, tag order as Write, or each value lands in the wrong
        /// field or the read fails.
        /// </summary>
        public override void Read(BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<UInt32Value>(reader, out this.anchor);
                TypeCodes.ReadInto<UnicodeStringValue>(reader, out this.path);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.tag);
                // Reached only when all three reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch(System.Exception) {
                // The state is marked before the rethrow, so callers that catch the exception can
                // still see the record failed.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Marked obsolete, so the compiler warns wherever it is used, but it still serializes as the
    /// other records do. Its layout is two ASCII strings, two nested DataPairRecords and a third
    /// ASCII string, in that order.
    /// </summary>
    [System.Obsolete]
    [Root]
    internal class PairRecord5: BinaryRecord {
        private AsciiStringValue lead;
        private AsciiStringValue trail;
        private DataPairRecord primary;
        private DataPairRecord secondary;
        private AsciiStringValue tertiary;

        /// <summary>
        /// Every field starts as a parameterless instance, so a default-built record can be written
        /// or compared without null checks.
        /// </summary>
        public PairRecord5() {
            this.lead = new AsciiStringValue();
            this.trail = new AsciiStringValue();
            this.primary = new DataPairRecord();
            this.secondary = new DataPairRecord();
            this.tertiary = new AsciiStringValue();
        }
        
        /// <summary>
        /// Assigns the arguments as given; primary and secondary may be the same DataPairRecord
        /// object, and Write would then emit it twice.
        /// </summary>
        public PairRecord5(AsciiStringValue lead, AsciiStringValue trail, DataPairRecord primary, DataPairRecord secondary, AsciiStringValue tertiary) {
            this.lead = lead;
            this.trail = trail;
            this.primary = primary;
            this.secondary = secondary;
            this.tertiary = tertiary;
        }
        
        public AsciiStringValue Lead {
            get {
                return this.lead;
            }
            
            set {
                this.lead = value;
            }
        }
        
        public AsciiStringValue Trail {
            get {
                return this.trail;
            }
            
            set {
                this.trail = value;
            }
        }
        
        public DataPairRecord Primary {
            get {
                return this.primary;
            }
            
            set {
                this.primary = value;
            }
        }
        
        public DataPairRecord Secondary {
            get {
                return this.secondary;
            }
            
            set {
                this.secondary = value;
            }
        }
        
        public AsciiStringValue Tertiary {
            get {
                return this.tertiary;
            }
            
            set {
                this.tertiary = value;
            }
        }
        
        /// <summary>
        /// Shares its PayloadSize and Version constants with HeaderRecord but returns its own
        /// WireId.
        /// </summary>
        public override ushort WireId {
            get {
                return 0xff06;
            }
        }
        
        public override ushort PayloadSize {
            get {
                return 0x0002;
            }
        }
        
        public override byte Version {
            get {
                return 0xff;
            }
        }
        
        /// <summary>
        /// Constant, so every instance hashes alike and Equals settles each comparison.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Equal only to an object of exactly this type whose five fields all match in order. A
        /// subclass or any other type goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null)
                return false;
            if(obj.GetType() == typeof(PairRecord5)) {
                PairRecord5 other = ((PairRecord5)(obj));
                if(!this.lead.Equals(other.lead))
                    return false;
                if(!this.trail.Equals(other.trail))
                    return false;
                if(!this.primary.Equals(other.primary))
                    return false;
                if(!this.secondary.Equals(other.secondary))
                    return false;
                if(!this.tertiary.Equals(other.tertiary))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Handles null on either side before calling Equals, so comparing with null never
        /// dereferences a null record.
        /// </summary>
        public static bool operator==(PairRecord5 a, PairRecord5 b) {
            if((object)a == null)
                return (object)b == null;
            return a.Equals(b);
        }

        public static bool operator!=(PairRecord5 a, PairRecord5 b) {
            return !(a == b);
        }

        /// <summary>
        /// The two nested records are written back to back. Read must take them in the same order
        /// for each to return to its own field.
        /// </summary>
        public override void Write(BinaryWriter writer) {
            try {
                this.lead.Write(writer);
                this.trail.Write(writer);
                this.primary.Write(writer);
                this.secondary.Write(writer);
                this.tertiary.Write(writer);
            }
            catch(System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads the five fields in the same order that Write produced them.
        /// </summary>
        public override void Read(BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.lead);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.trail);
                TypeCodes.ReadInto<DataPairRecord>(reader, out this.primary);
                TypeCodes.ReadInto<DataPairRecord>(reader, out this.secondary);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.tertiary);
                // Loaded is set only when every nested record and string has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch(System.Exception) {
                // Marks the record as faulted, then rethrows so the caller still sees the original
                // exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
