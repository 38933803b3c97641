/*
 * Defines a family of binary message records, each a BinaryRecord subclass holding one or two
 * typed fields and moving them to and from a stream. Each record reports a fixed wire id through
 * its Tag constant, plus a fixed PayloadSize and Version. Its fields are value wrappers such as
 * UInt32Value or BoolValue, ItemList collections, or a nested record. Write emits the fields in
 * declaration order and Read consumes them in that same order, mostly through TypeCodes.ReadInto.
 * Read then sets Kind to Loaded, or sets Kind to Faulted and rethrows when decoding fails. Equals
 * compares field by field only for an exact runtime type match, and GetHashCode returns 0 for
 * every instance.
 */
namespace Messages
{
    using System;
    using System.IO;

    /// <summary>
    /// Two unsigned 32-bit values go out as first then second, and Read takes them back in that
    /// order, so a stream produced by Write decodes into the same pair.
    /// </summary>
    [RootAttribute]
    internal class StateTimeOutsV1 : BinaryRecord
    {
        #region Members

        UInt32Value first;

        UInt32Value second;

        #endregion

        #region Constants

        /// <summary>
        /// Wire identifier surfaced by WireId; the twelve records in this namespace use the
        /// consecutive values 0xFF0F through 0xFF1A, so no two of them share a tag.
        /// </summary>
        public const ushort Tag = 0xFF0F;

        #endregion

        #region Constructors

        /// <summary>
        /// Gives a fresh instance non-null fields, so Write and Equals can run on it before any
        /// Read.
        /// </summary>
        public StateTimeOutsV1()
        {
            this.first = new UInt32Value(300u);
            // 4,000,000,000 is below the UInt32 maximum of 4,294,967,295, so the u-suffixed
            // literal fits without overflow.
            this.second = new UInt32Value(4000000000u);
        }

        /// <summary>
        /// Stores the wrappers exactly as passed; a null argument is accepted here and only fails
        /// later, when Write or Equals dereferences that field.
        /// </summary>
        public StateTimeOutsV1(
            UInt32Value first,
            UInt32Value second
            )
        {
            this.first = first;
            this.second = second;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Plain get and set over the field, with no check on the value; setting null has the same
        /// later effect as passing null to the constructor.
        /// </summary>
        public UInt32Value First
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public UInt32Value Second
        {
            get { return this.second; }
            set { this.second = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the class constant, so the instance-level id and Tag can never differ.
        /// </summary>
        public override ushort WireId
        {
            get { return Tag; }
        }

        /// <summary>
        /// Fixed at 16 whatever the two values hold; the records below also return constants,
        /// either 2, 16 or 32, none derived from their fields.
        /// </summary>
        public override ushort PayloadSize
        {
            get { return 16; }
        }

        /// <summary>
        /// Every record in this file reports 255 here.
        /// </summary>
        public override byte Version
        {
            get { return 255; }
        }

        /// <summary>
        /// Returning 0 for every instance keeps the hash consistent with Equals whatever the fields
        /// hold, so a hashed collection puts all instances together and relies on Equals to tell
        /// them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly StateTimeOutsV1 gets the field comparison;
        /// a subclass instance or any other type goes to BinaryRecord.Equals. Two default instances
        /// compare 300 with 300, then 4000000000 with 4000000000, and return true.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(StateTimeOutsV1))
            {
                StateTimeOutsV1 cnt = (StateTimeOutsV1)obj;
                // Returns false at the first differing field, so second is only compared when
                // first matches.
                if (!first.Equals(cnt.first))
                    return false;
                if (!second.Equals(cnt.second))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(StateTimeOutsV1 a, StateTimeOutsV1 b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            // Reached only with a non-null a; if b is null, Equals returns false at its null
            // check, so a == null yields false.
            return a.Equals(b);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(StateTimeOutsV1 a, StateTimeOutsV1 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The order of these calls defines the stream layout, and Read must consume the same
        /// fields in the same order. The bare throw in the catch passes the original exception and
        /// stack trace to the caller unchanged.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                first.Write(writer);
                second.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces both fields with values from the stream and reports the outcome through Kind.
        /// Callers that catch the rethrown exception can still see Faulted on the instance
        /// afterwards.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // ReadInto assigns the field through its out parameter, replacing the wrapper set
                // by the constructor.
                TypeCodes.ReadInto<UInt32Value>(reader, out this.first);
                TypeCodes.ReadInto<UInt32Value>(reader, out this.second);

                // Set only after every field has been read, so Loaded means the whole record
                // decoded.
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                // Marks the record before rethrowing, so the state is recorded even though the
                // exception still propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries one ItemList of SingleValueRecord items; SecondaryEntryList has the same field and
    /// the same Write, Read and Equals bodies, and differs only in Tag and PayloadSize.
    /// </summary>
    [RootAttribute]
    internal class PrimaryEntryList : BinaryRecord
    {
        #region Members

        ItemList<SingleValueRecord> entries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF10;

        #endregion

        #region Constructors

        public PrimaryEntryList()
        {
            // An empty list rather than null, so a freshly built instance can be written or
            // compared without a null dereference.
            this.entries = new ItemList<SingleValueRecord>();
        }

        public PrimaryEntryList(
            ItemList<SingleValueRecord> entries
            )
        {
            this.entries = entries;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Converts between the ItemList field and an array through ItemList's explicit
        /// conversions, so callers work with an array while Write, Read and Equals work with the
        /// ItemList.
        /// </summary>
        public SingleValueRecord[] Entries
        {
            get { return (SingleValueRecord[])this.entries; }
            set { this.entries = (ItemList<SingleValueRecord>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            // Fixed at 2, whether the list is empty or holds many entries.
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Lists are compared with ItemList.IsEqualTo rather than Equals, so what counts as an
        /// equal list, including whether order matters, is decided by ItemList.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(PrimaryEntryList))
            {
                PrimaryEntryList cnt = (PrimaryEntryList)obj;
                if (!entries.IsEqualTo(cnt.entries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(PrimaryEntryList a, PrimaryEntryList b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(PrimaryEntryList a, PrimaryEntryList b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The whole list, however many entries it holds, is emitted by ItemList.Write in
                // one call.
                entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // Replaces the list from the constructor with the one decoded from the stream; on
                // failure Kind becomes Faulted and the exception is rethrown.
                TypeCodes.ReadInto<ItemList<SingleValueRecord>>(reader, out this.entries);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same field and same Write, Read and Equals bodies as PrimaryEntryList, but with tag 0xFF11
    /// and a PayloadSize of 16 instead of 2.
    /// </summary>
    [RootAttribute]
    internal class SecondaryEntryList : BinaryRecord
    {
        #region Members

        ItemList<SingleValueRecord> entries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF11;

        #endregion

        #region Constructors

        public SecondaryEntryList()
        {
            // An empty list so Write and Equals have something to work on before any Read.
            this.entries = new ItemList<SingleValueRecord>();
        }

        public SecondaryEntryList(
            ItemList<SingleValueRecord> entries
            )
        {
            this.entries = entries;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Array view over the ItemList field through its explicit conversions, in both directions.
        /// </summary>
        public SingleValueRecord[] Entries
        {
            get { return (SingleValueRecord[])this.entries; }
            set { this.entries = (ItemList<SingleValueRecord>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 16; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An instance of PrimaryEntryList with equal entries does not match here, because the
            // exact type check fails and the call goes to BinaryRecord.Equals.
            if (obj.GetType() == typeof(SecondaryEntryList))
            {
                SecondaryEntryList cnt = (SecondaryEntryList)obj;
                if (!entries.IsEqualTo(cnt.entries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(SecondaryEntryList a, SecondaryEntryList b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(SecondaryEntryList a, SecondaryEntryList b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // Decodes the list the same way PrimaryEntryList.Read does, then marks the record
                // Loaded.
                TypeCodes.ReadInto<ItemList<SingleValueRecord>>(reader, out this.entries);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries a single Handle. Unlike every other field in this namespace, it is written and read
    /// through SerializableObject rather than through its own Write method and TypeCodes.ReadInto.
    /// </summary>
    [RootAttribute]
    internal class ValueRecord2 : BinaryRecord
    {
        #region Members

        Handle value;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF12;

        #endregion

        #region Constructors

        public ValueRecord2()
        {
            // The default value is Handle.Value255, taken as it stands from the Handle type.
            this.value = Handle.Value255;
        }

        public ValueRecord2(
            Handle value
            )
        {
            this.value = value;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Plain access to the Handle field, with no check on the value assigned.
        /// </summary>
        public Handle Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 16; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ValueRecord2))
            {
                ValueRecord2 cnt = (ValueRecord2)obj;
                // Compares with Handle's own Equals; no other field takes part in equality.
                if (!value.Equals(cnt.value))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ValueRecord2 a, ValueRecord2 b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(ValueRecord2 a, ValueRecord2 b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // WriteObject is given the type argument Handle explicitly, and Read passes the
                // same type argument to ReadObject.
                SerializableObject.WriteObject<Handle>(value, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // Any exception from decoding or from the cast to Handle lands in the catch,
                // marking the record Faulted before it is rethrown.
                this.value = (Handle)SerializableObject.ReadObject<Handle>(reader);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// The Obsolete attribute makes any code that references this type draw a build warning.
    /// Otherwise it follows the single-list layout of PrimaryEntryList, with IdentityRecord2 items
    /// and tag 0xFF13.
    /// </summary>
    [RootAttribute]
    [Obsolete]
    internal class ObsoleteEntryList : BinaryRecord
    {
        #region Members

        ItemList<IdentityRecord2> entries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF13;

        #endregion

        #region Constructors

        public ObsoleteEntryList()
        {
            // Empty list by default, so Write and Equals do not dereference null on a new
            // instance.
            this.entries = new ItemList<IdentityRecord2>();
        }

        public ObsoleteEntryList(
            ItemList<IdentityRecord2> entries
            )
        {
            this.entries = entries;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Array view of the IdentityRecord2 list through ItemList's explicit conversions.
        /// </summary>
        public IdentityRecord2[] Entries
        {
            get { return (IdentityRecord2[])this.entries; }
            set { this.entries = (ItemList<IdentityRecord2>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ObsoleteEntryList))
            {
                ObsoleteEntryList cnt = (ObsoleteEntryList)obj;
                // Equality rests only on the list, compared with IsEqualTo.
                if (!entries.IsEqualTo(cnt.entries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ObsoleteEntryList a, ObsoleteEntryList b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(ObsoleteEntryList a, ObsoleteEntryList b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // The decoded list replaces the default empty one; Kind reports whether decoding
                // succeeded.
                TypeCodes.ReadInto<ItemList<IdentityRecord2>>(reader, out this.entries);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds two lists of different element types, the StateRecord list and then the TripleRecord
    /// list. Both Write and Read handle them in that order, so swapping the calls in only one
    /// method would hand the StateRecord list's bytes to the TripleRecord decoder.
    /// </summary>
    [RootAttribute]
    internal class DualListRecord : BinaryRecord
    {
        #region Members

        ItemList<StateRecord> firstEntries;

        ItemList<TripleRecord> secondEntries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF14;

        #endregion

        #region Constructors

        public DualListRecord()
        {
            // Both lists start empty, so Write emits two empty lists for a default instance.
            this.firstEntries = new ItemList<StateRecord>();
            this.secondEntries = new ItemList<TripleRecord>();
        }

        /// <summary>
        /// Takes the two lists as given, with no check that either is non-null.
        /// </summary>
        public DualListRecord(
            ItemList<StateRecord> firstEntries,
            ItemList<TripleRecord> secondEntries
            )
        {
            this.firstEntries = firstEntries;
            this.secondEntries = secondEntries;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property converts its own list to and from an array independently of the other
        /// list.
        /// </summary>
        public StateRecord[] FirstEntries
        {
            get { return (StateRecord[])this.firstEntries; }
            set { this.firstEntries = (ItemList<StateRecord>)value; }
        }

        public TripleRecord[] SecondEntries
        {
            get { return (TripleRecord[])this.secondEntries; }
            set { this.secondEntries = (ItemList<TripleRecord>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(DualListRecord))
            {
                DualListRecord cnt = (DualListRecord)obj;
                // If the first lists differ, the method returns before the second pair is
                // compared.
                if (!firstEntries.IsEqualTo(cnt.firstEntries))
                    return false;
                if (!secondEntries.IsEqualTo(cnt.secondEntries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(DualListRecord a, DualListRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(DualListRecord a, DualListRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The StateRecord list goes first; Read expects it first.
                firstEntries.Write(writer);
                secondEntries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // Must stay ahead of the TripleRecord read, matching the order used in Write.
                TypeCodes.ReadInto<ItemList<StateRecord>>(reader, out this.firstEntries);
                TypeCodes.ReadInto<ItemList<TripleRecord>>(reader, out this.secondEntries);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Pairs an AsciiStringValue with a ByteValue. Write sends code before count, and Read restores
    /// them in that order.
    /// </summary>
    [RootAttribute]
    internal class CodeRecord : BinaryRecord
    {
        #region Members

        AsciiStringValue code;

        ByteValue count;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF15;

        #endregion

        #region Constructors

        /// <summary>
        /// A new instance holds the text "0000" and the byte 10 rather than null wrappers.
        /// </summary>
        public CodeRecord()
        {
            this.code = new AsciiStringValue("0000");
            this.count = new ByteValue(10);
        }

        /// <summary>
        /// Stores both wrappers as passed, including null, which Write and Equals would later
        /// dereference.
        /// </summary>
        public CodeRecord(
            AsciiStringValue code,
            ByteValue count
            )
        {
            this.code = code;
            this.count = count;
        }

        #endregion

        #region Public Properties

        public AsciiStringValue Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public ByteValue Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 16; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(CodeRecord))
            {
                CodeRecord cnt = (CodeRecord)obj;
                // Text is compared first, and count is checked only when the codes match.
                if (!code.Equals(cnt.code))
                    return false;
                if (!count.Equals(cnt.count))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(CodeRecord a, CodeRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(CodeRecord a, CodeRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                code.Write(writer);
                count.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // The string comes off the stream before the byte, mirroring Write.
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.code);
                TypeCodes.ReadInto<ByteValue>(reader, out this.count);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// A boolean followed by a list of ASCII strings. A default instance is disabled and holds no
    /// entries.
    /// </summary>
    [RootAttribute]
    internal class FlagListRecord : BinaryRecord
    {
        #region Members

        BoolValue enabled;

        ItemList<AsciiStringValue> entries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF16;

        #endregion

        #region Constructors

        public FlagListRecord()
        {
            this.enabled = new BoolValue(false);
            this.entries = new ItemList<AsciiStringValue>();
        }

        public FlagListRecord(
            BoolValue enabled,
            ItemList<AsciiStringValue> entries
            )
        {
            this.enabled = enabled;
            this.entries = entries;
        }

        #endregion

        #region Public Properties

        public BoolValue Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Array view over the string list through ItemList's explicit conversions; enabled is not
        /// affected by setting it.
        /// </summary>
        public AsciiStringValue[] Entries
        {
            get { return (AsciiStringValue[])this.entries; }
            set { this.entries = (ItemList<AsciiStringValue>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(FlagListRecord))
            {
                FlagListRecord cnt = (FlagListRecord)obj;
                // BoolValue is compared with IsEqualTo here and in FlagRecord, while the
                // UInt32Value fields in the other records use Equals.
                if (!enabled.IsEqualTo(cnt.enabled))
                    return false;
                if (!entries.IsEqualTo(cnt.entries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(FlagListRecord a, FlagListRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(FlagListRecord a, FlagListRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The flag precedes the list on the stream, and Read follows the same order.
                enabled.Write(writer);
                entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // The boolean must be read before the list, matching the order used in Write.
                TypeCodes.ReadInto<BoolValue>(reader, out this.enabled);
                TypeCodes.ReadInto<ItemList<AsciiStringValue>>(reader, out this.entries);

                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds a single BoolValue. It defaults to true, whereas FlagListRecord starts with false.
    /// </summary>
    [RootAttribute]
    internal class FlagRecord : BinaryRecord
    {
        #region Members

        BoolValue enabled;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF17;

        #endregion

        #region Constructors

        public FlagRecord()
        {
            this.enabled = new BoolValue(true);
        }

        public FlagRecord(
            BoolValue enabled
            )
        {
            this.enabled = enabled;
        }

        #endregion

        #region Public Properties

        public BoolValue Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        /// <summary>
        /// At 32, the largest fixed PayloadSize among these records.
        /// </summary>
        public override ushort PayloadSize
        {
            get { return 32; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(FlagRecord))
            {
                FlagRecord cnt = (FlagRecord)obj;
                // Uses IsEqualTo on the flag, as FlagListRecord does.
                if (!enabled.IsEqualTo(cnt.enabled))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(FlagRecord a, FlagRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(FlagRecord a, FlagRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                enabled.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // A single read, so Kind is Loaded exactly when the flag decodes.
                TypeCodes.ReadInto<BoolValue>(reader, out this.enabled);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Two unsigned 32-bit bounds, start then end, defaulting to 0 and 3. Nothing here requires
    /// start to be at most end: the constructor, the setters and Read all accept any pair, so a
    /// range such as start 5, end 2 round-trips unchanged.
    /// </summary>
    [RootAttribute]
    internal class RangeRecord2 : BinaryRecord
    {
        #region Members

        UInt32Value start;

        UInt32Value end;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF18;

        #endregion

        #region Constructors

        public RangeRecord2()
        {
            this.start = new UInt32Value(0u);
            this.end = new UInt32Value(3u);
        }

        /// <summary>
        /// Takes both bounds as given, without comparing them.
        /// </summary>
        public RangeRecord2(
            UInt32Value start,
            UInt32Value end
            )
        {
            this.start = start;
            this.end = end;
        }

        #endregion

        #region Public Properties

        public UInt32Value Start
        {
            get { return this.start; }
            set { this.start = value; }
        }

        public UInt32Value End
        {
            get { return this.end; }
            set { this.end = value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(RangeRecord2))
            {
                RangeRecord2 cnt = (RangeRecord2)obj;
                // Compares start before end, so end is only compared when the starts match.
                if (!start.Equals(cnt.start))
                    return false;
                if (!end.Equals(cnt.end))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(RangeRecord2 a, RangeRecord2 b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(RangeRecord2 a, RangeRecord2 b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Start goes first, end second; Read assigns them in the same order, so they are
                // not swapped on decoding.
                start.Write(writer);
                end.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInto<UInt32Value>(reader, out this.start);
                TypeCodes.ReadInto<UInt32Value>(reader, out this.end);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries one ItemList of MessageBatch items, with the same single-list handling as
    /// PrimaryEntryList under tag 0xFF19.
    /// </summary>
    [RootAttribute]
    internal class ItemListRecord3 : BinaryRecord
    {
        #region Members

        ItemList<MessageBatch> entries;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF19;

        #endregion

        #region Constructors

        public ItemListRecord3()
        {
            // Empty list so a default instance can be written and compared.
            this.entries = new ItemList<MessageBatch>();
        }

        public ItemListRecord3(
            ItemList<MessageBatch> entries
            )
        {
            this.entries = entries;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Converts the MessageBatch list to and from an array through ItemList's explicit
        /// conversions.
        /// </summary>
        public MessageBatch[] Entries
        {
            get { return (MessageBatch[])this.entries; }
            set { this.entries = (ItemList<MessageBatch>)value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ItemListRecord3))
            {
                ItemListRecord3 cnt = (ItemListRecord3)obj;
                // Equality rests on IsEqualTo over the batch list.
                if (!entries.IsEqualTo(cnt.entries))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ItemListRecord3 a, ItemListRecord3 b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(ItemListRecord3 a, ItemListRecord3 b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // The decoded list replaces the one from the constructor; failure marks Faulted
                // and rethrows.
                TypeCodes.ReadInto<ItemList<MessageBatch>>(reader, out this.entries);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Wraps one nested LayerRecord, whose own Write, Read and Equals do all the work for this
    /// record's single field.
    /// </summary>
    [RootAttribute]
    internal class ContainerRecord : BinaryRecord
    {
        #region Members

        LayerRecord container;

        #endregion

        #region Constants

        public const ushort Tag = 0xFF1A;

        #endregion

        #region Constructors

        public ContainerRecord()
        {
            // A default LayerRecord rather than null, so Write and Equals have a container to call
            // into.
            this.container = new LayerRecord();
        }

        /// <summary>
        /// Keeps the given LayerRecord as passed; with null, Write and Equals would dereference
        /// null.
        /// </summary>
        public ContainerRecord(
            LayerRecord container
            )
        {
            this.container = container;
        }

        #endregion

        #region Public Properties

        public LayerRecord Container
        {
            get { return this.container; }
            set { this.container = value; }
        }

        #endregion

        #region Overrides

        public override ushort WireId
        {
            get { return Tag; }
        }

        public override ushort PayloadSize
        {
            get { return 2; }
        }

        public override byte Version
        {
            get { return 255; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ContainerRecord))
            {
                ContainerRecord cnt = (ContainerRecord)obj;
                // Delegates to LayerRecord.Equals, so equality of the nested record decides
                // equality here.
                if (!container.Equals(cnt.container))
                    return false;

                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ContainerRecord a, ContainerRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, b)) return true;

            // If one is null, but not both, return false.
            if ((object)a == null) return false;

            return a.Equals(b);
        }

        public static bool operator !=(ContainerRecord a, ContainerRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The nested record writes itself into the same writer, so its layout becomes this
                // record's payload.
                container.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // ReadInto handles the nested record the same way as the value wrappers elsewhere,
                // replacing the default LayerRecord with the decoded one.
                TypeCodes.ReadInto<LayerRecord>(reader, out this.container);
                Kind = PacketKind.Loaded;

            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

}
