/*
 * Defines three persistable records on SerializableBase, each holding a fixed set of typed fields
 * behind plain get/set properties. DataSnapshot carries twelve fields and overrides both Serialize
 * and Deserialize, which walk those fields in one shared order. CompactRecord overrides only
 * Deserialize, and ExtendedRecord, marked obsolete, overrides only Serialize. Each class compares
 * field by field in Equals, routes == and != through it, returns one constant hash code, and
 * overrides three base constants with fixed numbers.
 */
using System;

namespace App.Serialization
{
    [Persistable]
    internal partial class DataSnapshot : SerializableBase {
        /// <summary>
        /// Gives each of the twelve fields a newly constructed value built from a fixed literal or
        /// a parameterless constructor, so a default snapshot can be compared or written at once.
        /// </summary>
        public DataSnapshot() {
            mk = new Header((byte)8);
            ml = new CounterValue(16);
            mm = new Anchor(32u);
            mn = new Chunk();
            mo = new Slot(6);
            mp = new Bookmarks(2);
            mq = new Digest(3232f);
            mr = new Scalar(6464d);
            ms = new Route();
            mt = new Bundle(true);
            mu = new Footer("NaN");
            mv = new Cursor();
        }

        /// <summary>
        /// Assigns the arguments to the fields by position without checks, in the same order
        /// Serialize writes them and Deserialize reads them. A parameter name need not match its
        /// property: footer lands behind Footer, a CounterValue, and payload behind Payload, a
        /// Footer.
        /// </summary>
        public DataSnapshot(Header header, CounterValue footer, Anchor buffer, Chunk meta, Slot flags, Bookmarks tag, Digest checksum, Scalar options, Route range, Bundle label, Footer payload, Cursor extras) {
            mk = header;
            ml = footer;
            mm = buffer;
            mn = meta;
            mo = flags;
            mp = tag;
            mq = checksum;
            mr = options;
            ms = range;
            mt = label;
            mu = payload;
            mv = extras;
        }

        /// <summary>
        /// This and each property below read and write the backing field directly with no
        /// validation, so whatever is set here is exactly what Equals compares and Serialize
        /// writes.
        /// </summary>
        public Header Header {
            get {
                return mk;
            }

            set {
                mk = value;
            }
        }

        public CounterValue Footer {
            get {
                return ml;
            }

            set {
                ml = value;
            }
        }

        public Anchor Buffer {
            get {
                return mm;
            }

            set {
                mm = value;
            }
        }

        public Chunk Meta {
            get {
                return mn;
            }

            set {
                mn = value;
            }
        }

        public Slot Flags {
            get {
                return mo;
            }

            set {
                mo = value;
            }
        }

        public Bookmarks Tag {
            get {
                return mp;
            }

            set {
                mp = value;
            }
        }

        public Digest Checksum {
            get {
                return mq;
            }

            set {
                mq = value;
            }
        }

        public Scalar Options {
            get {
                return mr;
            }

            set {
                mr = value;
            }
        }

        public Route Range {
            get {
                return ms;
            }

            set {
                ms = value;
            }
        }

        public Bundle Label {
            get {
                return mt;
            }

            set {
                mt = value;
            }
        }

        public Footer Payload {
            get {
                return mu;
            }

            set {
                mu = value;
            }
        }

        public Cursor Extras {
            get {
                return mv;
            }

            set {
                mv = value;
            }
        }

        /// <summary>
        /// Fixed values handed to the base class; they never depend on the field contents.
        /// </summary>
        public override ushort Signature => 6403;

        public override ushort ChunkSize => 32;

        public override byte Kind => 25;

        /// <summary>
        /// Returns the same value for every instance, so any two snapshots that Equals reports
        /// equal always share a hash code regardless of their fields.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Null gives false. An object whose exact runtime type is not DataSnapshot, a subclass
        /// included, is passed to base.Equals. Otherwise fields are compared in declaration order
        /// and the first mismatch returns false, leaving later fields unexamined.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            if (obj.GetType() != typeof(DataSnapshot)) {
                return base.Equals(obj);
            }

            DataSnapshot other = (DataSnapshot)obj;
            if (!mk.Equals(other.mk)) {
                return false;
            }

            if (!ml.Equals(other.ml)) {
                return false;
            }

            if (!mm.Equals(other.mm)) {
                return false;
            }

            if (!mn.Equals(other.mn)) {
                return false;
            }

            if (!mo.Equals(other.mo)) {
                return false;
            }

            if (!mp.Equals(other.mp)) {
                return false;
            }

            if (!mq.Equals(other.mq)) {
                return false;
            }

            if (!mr.Equals(other.mr)) {
                return false;
            }

            if (!ms.Equals(other.ms)) {
                return false;
            }

            if (!mt.c(other.mt)) {
                return false;
            }

            if (!mu.Equals(other.mu)) {
                return false;
            }

            if (!mv.Equals(other.mv)) {
                return false;
            }

            // Reached only when all twelve comparisons passed.
            return true;
        }

        /// <summary>
        /// The object casts compare references, so this operator does not call itself. Both null
        /// gives true, left null with right set gives false, and otherwise Equals decides, which
        /// returns false for a null right.
        /// </summary>
        public static bool operator ==(DataSnapshot left, DataSnapshot right) {
            if ((object)left == null) {
                return (object)right == null;
            }

            return left.Equals(right);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators never disagree.
        /// </summary>
        public static bool operator !=(DataSnapshot left, DataSnapshot right) {
            return !(left == right);
        }

        /// <summary>
        /// Calls d with the same writer on each field in declaration order. Deserialize gets values
        /// back purely by position, so adding, removing or reordering a field here must be matched
        /// there. The catch rethrows the original exception unchanged.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer) {
            try {
                mk.d(writer);
                ml.d(writer);
                mm.d(writer);
                mn.d(writer);
                mo.d(writer);
                mp.d(writer);
                mq.d(writer);
                mr.d(writer);
                ms.d(writer);
                mt.d(writer);
                mu.d(writer);
                mv.d(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads in the same order Serialize writes, passing each field as an out argument to
        /// ValueCodec.b. If a read throws, fields already read keep their new values, y is set to
        /// Sentinel.d and the exception propagates; on success y becomes Sentinel.b.
        /// </summary>
        public override void Deserialize(System.IO.BinaryReader reader, int size) {
            try {
                ValueCodec.b(reader, out mk);
                ValueCodec.b(reader, out ml);
                ValueCodec.b(reader, out mm);
                ValueCodec.b(reader, out mn);
                ValueCodec.b(reader, out mo);
                ValueCodec.b(reader, out mp);
                ValueCodec.b(reader, out mq);
                ValueCodec.b(reader, out mr);
                ValueCodec.b(reader, out ms);
                ValueCodec.b(reader, out mt);
                ValueCodec.b(reader, out mu);
                ValueCodec.b(reader, out mv);
                y = Sentinel.b;
            }
            catch (Exception) {
                y = Sentinel.d;
                throw;
            }
        }
    }

    [Persistable]
    internal partial class CompactRecord : SerializableBase {
        /// <summary>
        /// Fills all three fields using parameterless constructors, so a default record has a value
        /// in each.
        /// </summary>
        public CompactRecord() {
            ox = new Anchor();
            oy = new Profile();
            oz = new CounterValue();
        }

        /// <summary>
        /// Stores the three arguments as given, in the order Deserialize reads them.
        /// </summary>
        public CompactRecord(Anchor anchor, Profile profile, CounterValue marker) {
            ox = anchor;
            oy = profile;
            oz = marker;
        }

        public Anchor Anchor {
            get {
                return ox;
            }

            set {
                ox = value;
            }
        }

        public Profile Profile {
            get {
                return oy;
            }

            set {
                oy = value;
            }
        }

        public CounterValue Marker {
            get {
                return oz;
            }

            set {
                oz = value;
            }
        }

        /// <summary>
        /// Stride and Code match ExtendedRecord's; only Mask differs between the two, 65285 here
        /// against 65286 there.
        /// </summary>
        public override ushort Mask => 65285;

        public override ushort Stride => 2;

        public override byte Code => 255;

        /// <summary>
        /// Same constant hash as DataSnapshot, consistent with Equals for any field values.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Same scheme as DataSnapshot.Equals: null is false, a different exact type goes to
        /// base.Equals, then anchor, profile and marker are compared in that order.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            if (obj.GetType() != typeof(CompactRecord)) {
                return base.Equals(obj);
            }

            CompactRecord other = (CompactRecord)obj;
            if (!ox.Equals(other.ox)) {
                return false;
            }

            if (!oy.Equals(other.oy)) {
                return false;
            }

            if (!oz.Equals(other.oz)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null handling matches DataSnapshot's operator: both null is equal, one null is not, else
        /// Equals decides.
        /// </summary>
        public static bool operator ==(CompactRecord left, CompactRecord right) {
            if ((object)left == null) {
                return (object)right == null;
            }

            return left.Equals(right);
        }

        public static bool operator !=(CompactRecord left, CompactRecord right) {
            return !(left == right);
        }

        /// <summary>
        /// Reads anchor, profile and marker in that order through ValueCodec.b, setting y to
        /// Sentinel.b on success or Sentinel.d before rethrowing, with earlier fields kept.
        /// </summary>
        public override void Deserialize(System.IO.BinaryReader reader, int size) {
            try {
                ValueCodec.b(reader, out ox);
                ValueCodec.b(reader, out oy);
                ValueCodec.b(reader, out oz);
                y = Sentinel.b;
            }
            catch (Exception) {
                y = Sentinel.d;
                throw;
            }
        }
    }

    [Obsolete]
    [Persistable]
    internal partial class ExtendedRecord : SerializableBase {
        /// <summary>
        /// Fills three Footer and two Cursor fields using parameterless constructors. The class
        /// carries the Obsolete attribute, so code that names it gets a compiler warning.
        /// </summary>
        public ExtendedRecord() {
            pa = new Footer();
            pb = new Footer();
            pc = new Cursor();
            pd = new Cursor();
            pe = new Footer();
        }

        /// <summary>
        /// Stores the five arguments by position, which is also the order Serialize writes them.
        /// </summary>
        public ExtendedRecord(Footer primary, Footer secondary, Cursor extent, Cursor span, Footer tail) {
            pa = primary;
            pb = secondary;
            pc = extent;
            pd = span;
            pe = tail;
        }

        public Footer Primary {
            get {
                return pa;
            }

            set {
                pa = value;
            }
        }

        public Footer Secondary {
            get {
                return pb;
            }

            set {
                pb = value;
            }
        }

        public Cursor Extent {
            get {
                return pc;
            }

            set {
                pc = value;
            }
        }

        public Cursor Span {
            get {
                return pd;
            }

            set {
                pd = value;
            }
        }

        public Footer Tail {
            get {
                return pe;
            }

            set {
                pe = value;
            }
        }

        /// <summary>
        /// Same Stride and Code as CompactRecord, with a Mask one higher.
        /// </summary>
        public override ushort Mask => 65286;

        public override ushort Stride => 2;

        public override byte Code => 255;

        /// <summary>
        /// Constant for every instance, so hashing never separates records that Equals treats as
        /// different.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Same pattern as the other records over primary, secondary, extent, span and tail,
        /// stopping at the first field that differs.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            if (obj.GetType() != typeof(ExtendedRecord)) {
                return base.Equals(obj);
            }

            ExtendedRecord other = (ExtendedRecord)obj;
            if (!pa.Equals(other.pa)) {
                return false;
            }

            if (!pb.Equals(other.pb)) {
                return false;
            }

            if (!pc.Equals(other.pc)) {
                return false;
            }

            if (!pd.Equals(other.pd)) {
                return false;
            }

            if (!pe.Equals(other.pe)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reference casts avoid recursion; a non-null left defers to Equals, which rejects a null
        /// right.
        /// </summary>
        public static bool operator ==(ExtendedRecord left, ExtendedRecord right) {
            if ((object)left == null) {
                return (object)right == null;
            }

            return left.Equals(right);
        }

        public static bool operator !=(ExtendedRecord left, ExtendedRecord right) {
            return !(left == right);
        }

        /// <summary>
        /// Writes primary, secondary, extent, span and tail in that fixed order by calling d on
        /// each; any exception is rethrown as it was.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer) {
            try {
                pa.d(writer);
                pb.d(writer);
                pc.d(writer);
                pd.d(writer);
                pe.d(writer);
            }
            catch (Exception) {
                throw;
            }
        }
    }
}
