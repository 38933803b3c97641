/*
 * Holds one message record of eight typed value fields (three UInt16, two ASCII strings, two
 * booleans and a double) and moves it to and from a binary stream. Write emits the fields in
 * declaration order, and Read fills them back in the same order through TypeCodes.ReadInto, then
 * records Loaded or Faulted in the inherited Kind. TypeId reports KindCode so the record's type
 * can be told apart from other SerializableValue types. Equals compares every field, and the ==
 * and != operators route through it.
 */
namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    [Data]
    internal class AuditRecord : SerializableValue
    {
        private UInt16Value owner;
        private UInt16Value mirror;
        private AsciiStringValue session;
        private AsciiStringValue cache;
        private BoolValue key;
        /// <summary>
        /// The field can't be named plain lock because lock is a C# keyword; the Lock property
        /// exposes it.
        /// </summary>
        private BoolValue lockValue;
        private UInt16Value audit;
        private DoubleValue tags;
        /// <summary>
        /// TypeId returns this constant; the sibling records use 0x1101 and 70, so each of the
        /// three shown types reports a different code.
        /// </summary>
        public const ushort KindCode = 0x1102;

        /// <summary>
        /// Gives every field a fresh empty value object, so Write, Equals and the getters can run
        /// on a record that was never filled; Read later replaces these objects.
        /// </summary>
        public AuditRecord()
        {
            this.owner = new UInt16Value();
            this.mirror = new UInt16Value();
            this.session = new AsciiStringValue();
            this.cache = new AsciiStringValue();
            this.key = new BoolValue();
            this.lockValue = new BoolValue();
            this.audit = new UInt16Value();
            this.tags = new DoubleValue();
        }

        /// <summary>
        /// Stores the passed references as they are, with no null check; a null argument makes
        /// Write or Equals throw NullReferenceException when that field is reached.
        /// </summary>
        public AuditRecord(UInt16Value owner, UInt16Value mirror, AsciiStringValue session, AsciiStringValue cache, BoolValue key, BoolValue lockValue, UInt16Value audit, DoubleValue tags)
        {
            this.owner = owner;
            this.mirror = mirror;
            this.session = session;
            this.cache = cache;
            this.key = key;
            this.lockValue = lockValue;
            this.audit = audit;
            this.tags = tags;
        }

        public UInt16Value Owner
        {
            get { return this.owner; }
            set { this.owner = value; }
        }

        public UInt16Value Mirror
        {
            get { return this.mirror; }
            set { this.mirror = value; }
        }

        public AsciiStringValue Session
        {
            get { return this.session; }
            set { this.session = value; }
        }

        public AsciiStringValue Cache
        {
            get { return this.cache; }
            set { this.cache = value; }
        }

        public BoolValue Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public BoolValue Lock
        {
            get { return this.lockValue; }
            set { this.lockValue = value; }
        }

        public UInt16Value Audit
        {
            get { return this.audit; }
            set { this.audit = value; }
        }

        public DoubleValue Tags
        {
            get { return this.tags; }
            set { this.tags = value; }
        }

        public override ushort TypeId
        {
            get { return KindCode; }
        }

        /// <summary>
        /// Returns 0 for every instance, so records that Equals calls equal always share a hash
        /// code, whatever their field values and even after a setter replaces a field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            // A null argument is never equal, which also covers the right-null case of the ==
            // operator.
            if (obj == null)
            {
                return false;
            }
            // Only an object of exactly this runtime type is compared field by field; a subclass
            // instance or any other type falls through to base.Equals.
            if (obj.GetType() == typeof(AuditRecord))
            {
                AuditRecord other = (AuditRecord)obj;
                // Checks stop at the first differing field: with equal owner and mirror but
                // different session, false is returned before cache is looked at.
                if (!this.owner.Equals(other.owner))
                {
                    return false;
                }
                if (!this.mirror.Equals(other.mirror))
                {
                    return false;
                }
                if (!this.session.Equals(other.session))
                {
                    return false;
                }
                if (!this.cache.Equals(other.cache))
                {
                    return false;
                }
                // The two boolean fields are compared through IsEqualTo, while the other fields
                // use Equals.
                if (!this.key.IsEqualTo(other.key))
                {
                    return false;
                }
                if (!this.lockValue.IsEqualTo(other.lockValue))
                {
                    return false;
                }
                if (!this.audit.Equals(other.audit))
                {
                    return false;
                }
                if (!this.tags.Equals(other.tags))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Two null references are equal, and a null left side against a non-null right is not;
        /// otherwise Equals decides, and it returns false when right is null.
        /// </summary>
        public static bool operator ==(AuditRecord left, AuditRecord right)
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

        public static bool operator !=(AuditRecord left, AuditRecord right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Read consumes the fields in this exact order, so reordering, adding or removing a field
        /// in only one of the two methods misaligns every value read after it.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.owner.Write(writer);
                this.mirror.Write(writer);
                this.session.Write(writer);
                this.cache.Write(writer);
                this.key.Write(writer);
                this.lockValue.Write(writer);
                this.audit.Write(writer);
                this.tags.Write(writer);
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }

        /// <summary>
        /// Each ReadInto call replaces the field object through its out argument; fields read
        /// before a failure keep their new values.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<UInt16Value>(reader, out this.owner);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.mirror);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.session);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.cache);
                TypeCodes.ReadInto<BoolValue>(reader, out this.key);
                TypeCodes.ReadInto<BoolValue>(reader, out this.lockValue);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.audit);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.tags);
                // Kind becomes Loaded only after all eight fields have been read without an
                // exception.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Any failure during the reads marks the record Faulted before the exception is
                // passed on to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
