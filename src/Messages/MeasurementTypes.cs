/*
 * Five message value types that each hold a fixed set of fields, expose them through get/set
 * properties and report a per-class constant through TypeId. Each type compares by exact runtime
 * type and then field by field. Write emits the fields in a fixed order, and Read consumes them in
 * that same order, so the two methods must be changed together. Read sets Kind to Loaded only
 * after every field is read; on any exception it sets Kind to Faulted and rethrows. GetHashCode is
 * a constant 0 in every class, which can never disagree with Equals.
 */
namespace Messages {
    /// <summary>
    /// Eight-field message whose wire layout is a SeriesKind enum, then seven record values, with a
    /// BaseRecord enum in fourth place. Field order here, in the full constructor, in Equals, in
    /// Write and in Read is the same.
    /// </summary>
    [Brimeto.Types.Data]
    internal class ConfigurationBundle : SerializableValue {
        private SeriesKind header;
        private UInt32Value record;
        private DataPairRecord index;
        private BaseRecord baseValue;
        private FixRecord descriptor;
        private SessionRecord4 reference;
        private ObservationRecord group;
        private PairRecord8 options;
        /// <summary>
        /// Reported by TypeId for every instance; the five classes here use distinct constants
        /// (8523, 61819, 57352, 5326, 3585).
        /// </summary>
        public const ushort ClassId = 8523;
        /// <summary>
        /// Gives every field a starting value (Measured and BaseRecord.Default for the two enums,
        /// fresh instances for the rest), so Write and Equals can run on a new object before any
        /// Read.
        /// </summary>
        public ConfigurationBundle() {
            this.header = SeriesKind.Measured;
            this.record = new UInt32Value();
            this.index = new DataPairRecord();
            this.baseValue = BaseRecord.Default;
            this.descriptor = new FixRecord();
            this.reference = new SessionRecord4();
            this.group = new ObservationRecord();
            this.options = new PairRecord8();
        }
        /// <summary>
        /// Parameters follow the same order in which Write emits the fields, which keeps positional
        /// construction aligned with the wire layout.
        /// </summary>
        public ConfigurationBundle(SeriesKind header, UInt32Value record, DataPairRecord index, BaseRecord baseValue, FixRecord descriptor, SessionRecord4 reference, ObservationRecord group, PairRecord8 options) {
            this.header = header;
            this.record = record;
            this.index = index;
            this.baseValue = baseValue;
            this.descriptor = descriptor;
            this.reference = reference;
            this.group = group;
            this.options = options;
        }
        public SeriesKind Header {
            get {
                return this.header;
            }
            set {
                this.header = value;
            }
        }
        public UInt32Value Record {
            get {
                return this.record;
            }
            set {
                this.record = value;
            }
        }
        public DataPairRecord Index {
            get {
                return this.index;
            }
            set {
                this.index = value;
            }
        }
        public BaseRecord BaseValue {
            get {
                return this.baseValue;
            }
            set {
                this.baseValue = value;
            }
        }
        public FixRecord Descriptor {
            get {
                return this.descriptor;
            }
            set {
                this.descriptor = value;
            }
        }
        public SessionRecord4 Reference {
            get {
                return this.reference;
            }
            set {
                this.reference = value;
            }
        }
        public ObservationRecord Group {
            get {
                return this.group;
            }
            set {
                this.group = value;
            }
        }
        public PairRecord8 Options {
            get {
                return this.options;
            }
            set {
                this.options = value;
            }
        }
        /// <summary>
        /// Returns the class constant rather than stored data, so a value read from a stream cannot
        /// change it.
        /// </summary>
        public override ushort TypeId {
            get {
                return ClassId;
            }
        }
        /// <summary>
        /// Equal instances trivially share this hash; every instance also lands in the same bucket
        /// of any hashed collection, whatever its field values.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Compares only when obj is exactly this type, then checks the eight fields in declaration
        /// order and returns false at the first difference. For example, two bundles differing only
        /// in Options pass seven checks and fail on the last one.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // Holds 0 for an exact type match and 1 otherwise, so an instance of a derived type
            // counts as a mismatch even though it is a ConfigurationBundle.
            int mismatch;
            if (obj.GetType() == typeof(ConfigurationBundle)) {
                mismatch = 0;
            } else {
                mismatch = 1;
            }
            if (mismatch == 0) {
                ConfigurationBundle other = (ConfigurationBundle)obj;
                if (!this.header.Equals(other.header)) {
                    return false;
                }
                if (!this.record.Equals(other.record)) {
                    return false;
                }
                if (!this.index.Equals(other.index)) {
                    return false;
                }
                if (!this.baseValue.Equals(other.baseValue)) {
                    return false;
                }
                if (!this.descriptor.Equals(other.descriptor)) {
                    return false;
                }
                if (!this.reference.Equals(other.reference)) {
                    return false;
                }
                if (!this.group.Equals(other.group)) {
                    return false;
                }
                if (!this.options.Equals(other.options)) {
                    return false;
                }
                return true;
            }
            // Reached only for a non-null object of a different runtime type, which leaves the
            // result to SerializableValue's Equals.
            return base.Equals(obj);
        }
        /// <summary>
        /// Both null gives true; left null with right set gives false; otherwise Equals decides,
        /// and Equals returns false for a null right. So (null, null) is true, while (null, x) and
        /// (x, null) are both false.
        /// </summary>
        public static bool operator ==(ConfigurationBundle left, ConfigurationBundle right) {
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }
            }
            if ((object)left == null) {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(ConfigurationBundle left, ConfigurationBundle right) {
            return !(left == right);
        }
        /// <summary>
        /// The two enums go through WriteEnum and the other fields write themselves, in the order
        /// Read expects. The catch only rethrows with `throw;`, which keeps the original stack
        /// trace and leaves Kind untouched on a failed write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteEnum<SeriesKind>(this.header, writer);
                this.record.Write(writer);
                this.index.Write(writer);
                SerializableObject.WriteEnum<BaseRecord>(this.baseValue, writer);
                this.descriptor.Write(writer);
                this.reference.Write(writer);
                this.group.Write(writer);
                this.options.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Mirrors Write field for field. If one read throws, the fields read before it keep their
        /// new values, the later ones keep their old values, and Kind becomes Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.header = (SeriesKind)SerializableObject.ReadEnum<SeriesKind>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.record);
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.index);
                this.baseValue = (BaseRecord)SerializableObject.ReadEnum<BaseRecord>(reader);
                TypeCodes.ReadInstance<FixRecord>(reader, out this.descriptor);
                TypeCodes.ReadInstance<SessionRecord4>(reader, out this.reference);
                TypeCodes.ReadInstance<ObservationRecord>(reader, out this.group);
                TypeCodes.ReadInstance<PairRecord8>(reader, out this.options);
                // Set after the last read, so Loaded means all eight fields came from the stream.
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    /// <summary>
    /// Same fields as ConfigurationBundle minus the leading SeriesKind and the trailing
    /// PairRecord8. Its stream layout is therefore ConfigurationBundle's with those two entries
    /// removed, while the remaining six keep the same relative order.
    /// </summary>
    [Brimeto.Types.Data]
    internal class SessionBundle2 : SerializableValue {
        private UInt32Value record;
        private DataPairRecord index;
        private BaseRecord baseValue;
        private FixRecord descriptor;
        private SessionRecord4 reference;
        private ObservationRecord group;
        /// <summary>
        /// Constant returned by TypeId for this class.
        /// </summary>
        public const ushort ClassId = 61819;
        /// <summary>
        /// Starts BaseValue at BaseRecord.Default and gives each record field a fresh instance, so
        /// Write and Equals work on an unread object.
        /// </summary>
        public SessionBundle2() {
            this.record = new UInt32Value();
            this.index = new DataPairRecord();
            this.baseValue = BaseRecord.Default;
            this.descriptor = new FixRecord();
            this.reference = new SessionRecord4();
            this.group = new ObservationRecord();
        }
        /// <summary>
        /// Parameter order matches the order Write emits the six fields.
        /// </summary>
        public SessionBundle2(UInt32Value record, DataPairRecord index, BaseRecord baseValue, FixRecord descriptor, SessionRecord4 reference, ObservationRecord group) {
            this.record = record;
            this.index = index;
            this.baseValue = baseValue;
            this.descriptor = descriptor;
            this.reference = reference;
            this.group = group;
        }
        public UInt32Value Record {
            get {
                return this.record;
            }
            set {
                this.record = value;
            }
        }
        public DataPairRecord Index {
            get {
                return this.index;
            }
            set {
                this.index = value;
            }
        }
        public BaseRecord BaseValue {
            get {
                return this.baseValue;
            }
            set {
                this.baseValue = value;
            }
        }
        public FixRecord Descriptor {
            get {
                return this.descriptor;
            }
            set {
                this.descriptor = value;
            }
        }
        public SessionRecord4 Reference {
            get {
                return this.reference;
            }
            set {
                this.reference = value;
            }
        }
        public ObservationRecord Group {
            get {
                return this.group;
            }
            set {
                this.group = value;
            }
        }
        public override ushort TypeId {
            get {
                return ClassId;
            }
        }
        /// <summary>
        /// Constant hash, consistent with Equals for any field values.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Requires an exact runtime type match, then compares the six fields in order and stops at
        /// the first that differs. Any other type, including a subclass, is handed to the base
        /// Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            int mismatch;
            if (obj.GetType() == typeof(SessionBundle2)) {
                mismatch = 0;
            } else {
                mismatch = 1;
            }
            if (mismatch == 0) {
                SessionBundle2 other = (SessionBundle2)obj;
                if (!this.record.Equals(other.record)) {
                    return false;
                }
                if (!this.index.Equals(other.index)) {
                    return false;
                }
                if (!this.baseValue.Equals(other.baseValue)) {
                    return false;
                }
                if (!this.descriptor.Equals(other.descriptor)) {
                    return false;
                }
                if (!this.reference.Equals(other.reference)) {
                    return false;
                }
                if (!this.group.Equals(other.group)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Two nulls are equal, and a null on either side alone is unequal: a null left returns
        /// false here, and a null right returns false inside Equals.
        /// </summary>
        public static bool operator ==(SessionBundle2 left, SessionBundle2 right) {
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }
            }
            if ((object)left == null) {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(SessionBundle2 left, SessionBundle2 right) {
            return !(left == right);
        }
        /// <summary>
        /// Writes Record, Index, the BaseRecord enum, Descriptor, Reference and Group in that
        /// order; reordering these lines requires the same change in Read.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.record.Write(writer);
                this.index.Write(writer);
                SerializableObject.WriteEnum<BaseRecord>(this.baseValue, writer);
                this.descriptor.Write(writer);
                this.reference.Write(writer);
                this.group.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the six fields in Write's order. A failure part-way leaves the earlier fields
        /// replaced, sets Kind to Faulted and rethrows.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.record);
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.index);
                this.baseValue = (BaseRecord)SerializableObject.ReadEnum<BaseRecord>(reader);
                TypeCodes.ReadInstance<FixRecord>(reader, out this.descriptor);
                TypeCodes.ReadInstance<SessionRecord4>(reader, out this.reference);
                TypeCodes.ReadInstance<ObservationRecord>(reader, out this.group);
                // Reached only when every field read succeeded.
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    /// <summary>
    /// Single-field message carrying one Header enum, written and read as nothing but that enum.
    /// </summary>
    [Brimeto.Types.Data]
    internal class BfWrapper : SerializableValue {
        private Header header;
        public const ushort ClassId = 57352;
        /// <summary>
        /// Defaults the wrapped value to Header.Standard.
        /// </summary>
        public BfWrapper() {
            this.header = Header.Standard;
        }
        public BfWrapper(Header value) {
            this.header = value;
        }
        /// <summary>
        /// Exposes the header field under the name Value; both the constructor parameter and this
        /// property refer to that same field.
        /// </summary>
        public Header Value {
            get {
                return this.header;
            }
            set {
                this.header = value;
            }
        }
        public override ushort TypeId {
            get {
                return ClassId;
            }
        }
        /// <summary>
        /// Constant hash; it agrees with Equals because equal instances get the same 0.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Equal only to an object of exactly this type whose Header value matches.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            int mismatch;
            if (obj.GetType() == typeof(BfWrapper)) {
                mismatch = 0;
            } else {
                mismatch = 1;
            }
            if (mismatch == 0) {
                BfWrapper other = (BfWrapper)obj;
                if (!this.header.Equals(other.header)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Null handling: (null, null) is true, (null, x) is false, and (x, null) falls to Equals,
        /// which returns false.
        /// </summary>
        public static bool operator ==(BfWrapper left, BfWrapper right) {
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }
            }
            if ((object)left == null) {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(BfWrapper left, BfWrapper right) {
            return !(left == right);
        }
        /// <summary>
        /// The stream holds just the enum as WriteEnum encodes it, so Read must consume exactly
        /// that one entry.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteEnum<Header>(this.header, writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Replaces the header with the decoded enum, then marks the object Loaded; on failure Kind
        /// becomes Faulted before the exception propagates.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.header = (Header)SerializableObject.ReadEnum<Header>(reader);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    /// <summary>
    /// Single-field message wrapping one VisibilityKind value, exposed as Text.
    /// </summary>
    [Brimeto.Types.Data]
    internal class LnWrapper : SerializableValue {
        private VisibilityKind text;
        public const ushort ClassId = 5326;
        /// <summary>
        /// Defaults the wrapped value to VisibilityKind.Hidden.
        /// </summary>
        public LnWrapper() {
            this.text = VisibilityKind.Hidden;
        }
        public LnWrapper(VisibilityKind text) {
            this.text = text;
        }
        public VisibilityKind Text {
            get {
                return this.text;
            }
            set {
                this.text = value;
            }
        }
        public override ushort TypeId {
            get {
                return ClassId;
            }
        }
        /// <summary>
        /// Same constant hash as the other types here.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Exact type match plus equal VisibilityKind makes two instances equal; other runtime
        /// types go to the base Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            int mismatch;
            if (obj.GetType() == typeof(LnWrapper)) {
                mismatch = 0;
            } else {
                mismatch = 1;
            }
            if (mismatch == 0) {
                LnWrapper other = (LnWrapper)obj;
                if (!this.text.Equals(other.text)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Null on both sides is equal and null on one side is not, with the right-hand null case
        /// settled inside Equals.
        /// </summary>
        public static bool operator ==(LnWrapper left, LnWrapper right) {
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }
            }
            if ((object)left == null) {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(LnWrapper left, LnWrapper right) {
            return !(left == right);
        }
        /// <summary>
        /// Emits only the enum, in the form Read's ReadEnum call decodes.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteEnum<VisibilityKind>(this.text, writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// On success the decoded value replaces Text and Kind becomes Loaded; on failure Text is
        /// unchanged, Kind is Faulted and the exception is rethrown.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.text = (VisibilityKind)SerializableObject.ReadEnum<VisibilityKind>(reader);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    /// <summary>
    /// Message holding two DoubleValue fields that are written, read and compared in the order
    /// First then Second. Swapping them in Write without also swapping them in Read would load each
    /// value into the other field.
    /// </summary>
    [Brimeto.Types.Data]
    internal class PairContainer : SerializableValue {
        private DoubleValue first;
        private DoubleValue second;
        public const ushort ClassId = 3585;
        /// <summary>
        /// Both values start as fresh DoubleValue instances, so Write and Equals work on an object
        /// that was never read.
        /// </summary>
        public PairContainer() {
            this.first = new DoubleValue();
            this.second = new DoubleValue();
        }
        public PairContainer(DoubleValue first, DoubleValue second) {
            this.first = first;
            this.second = second;
        }
        public DoubleValue First {
            get {
                return this.first;
            }
            set {
                this.first = value;
            }
        }
        public DoubleValue Second {
            get {
                return this.second;
            }
            set {
                this.second = value;
            }
        }
        public override ushort TypeId {
            get {
                return ClassId;
            }
        }
        /// <summary>
        /// Constant hash, consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Equal only to an exact PairContainer whose First and Second both match; a pair (a, b)
        /// does not equal (b, a) unless a equals b.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            int mismatch;
            if (obj.GetType() == typeof(PairContainer)) {
                mismatch = 0;
            } else {
                mismatch = 1;
            }
            if (mismatch == 0) {
                PairContainer other = (PairContainer)obj;
                if (!this.first.Equals(other.first)) {
                    return false;
                }
                if (!this.second.Equals(other.second)) {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// (null, null) is true, and a null on exactly one side is false.
        /// </summary>
        public static bool operator ==(PairContainer left, PairContainer right) {
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }
            }
            if ((object)left == null) {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(PairContainer left, PairContainer right) {
            return !(left == right);
        }
        /// <summary>
        /// The order here defines the wire layout: First's encoding comes before Second's.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.first.Write(writer);
                this.second.Write(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads First then Second, matching Write. If the second read throws, First already holds
        /// the new value while Second keeps its old one, and Kind is set to Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            } catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
