/*
 * Holds one message record of six typed value fields (a boolean, an ASCII string, two UInt32
 * values, a UInt16 and a byte) and moves it to and from a binary stream. Write emits the fields in
 * declaration order, and Read fills them back in that same order, then records Loaded or Faulted
 * in the inherited Kind. TypeId reports KindCode 70, which is given in decimal unlike the
 * hexadecimal codes of the other records. Equals compares every field, and the == and != operators
 * route through it.
 */
namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    [Data]
    internal class IdentityRecord2 : SerializableValue
    {
        private BoolValue identity;
        private AsciiStringValue profile;
        private UInt32Value start;
        private UInt16Value limits;
        private ByteValue window;
        private UInt32Value end;
        /// <summary>
        /// TypeId returns this constant; it is distinct from the 0x1101 and 0x1102 of the other two
        /// records.
        /// </summary>
        public const ushort KindCode = 70;

        /// <summary>
        /// Gives each field a fresh empty value object, so Write, Equals and the getters work
        /// before any Read.
        /// </summary>
        public IdentityRecord2()
        {
            this.identity = new BoolValue();
            this.profile = new AsciiStringValue();
            this.start = new UInt32Value();
            this.limits = new UInt16Value();
            this.window = new ByteValue();
            this.end = new UInt32Value();
        }

        /// <summary>
        /// Stores the given references without copying or null checks; a null argument makes Write
        /// or Equals throw NullReferenceException once that field is reached.
        /// </summary>
        public IdentityRecord2(BoolValue identity, AsciiStringValue profile, UInt32Value start, UInt16Value limits, ByteValue window, UInt32Value end)
        {
            this.identity = identity;
            this.profile = profile;
            this.start = start;
            this.limits = limits;
            this.window = window;
            this.end = end;
        }

        public BoolValue Identity
        {
            get { return this.identity; }
            set { this.identity = value; }
        }

        public AsciiStringValue Profile
        {
            get { return this.profile; }
            set { this.profile = value; }
        }

        public UInt32Value Start
        {
            get { return this.start; }
            set { this.start = value; }
        }

        public UInt16Value Limits
        {
            get { return this.limits; }
            set { this.limits = value; }
        }

        public ByteValue Window
        {
            get { return this.window; }
            set { this.window = value; }
        }

        public UInt32Value End
        {
            get { return this.end; }
            set { this.end = value; }
        }

        public override ushort TypeId
        {
            get { return KindCode; }
        }

        /// <summary>
        /// Returns 0 for every instance, which keeps the hash consistent with Equals because equal
        /// records always share it.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an object of exactly this runtime type is compared field by field; a subclass
            // or another type falls through to base.Equals.
            if (obj.GetType() == typeof(IdentityRecord2))
            {
                IdentityRecord2 other = (IdentityRecord2)obj;
                // The boolean field is compared through IsEqualTo and the rest through Equals; the
                // first mismatch returns false, so a different identity ends the check before
                // profile is read.
                if (!this.identity.IsEqualTo(other.identity))
                {
                    return false;
                }
                if (!this.profile.Equals(other.profile))
                {
                    return false;
                }
                if (!this.start.Equals(other.start))
                {
                    return false;
                }
                if (!this.limits.Equals(other.limits))
                {
                    return false;
                }
                if (!this.window.Equals(other.window))
                {
                    return false;
                }
                if (!this.end.Equals(other.end))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls are equal, and a null left side against a non-null right is not; otherwise
        /// Equals decides, returning false for a null right side.
        /// </summary>
        public static bool operator ==(IdentityRecord2 left, IdentityRecord2 right)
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

        public static bool operator !=(IdentityRecord2 left, IdentityRecord2 right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Read consumes these six fields in the same order, so a change to the order, or an added
        /// or removed field, must be made in both methods or later values are read from the wrong
        /// position.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.identity.Write(writer);
                this.profile.Write(writer);
                this.start.Write(writer);
                this.limits.Write(writer);
                this.window.Write(writer);
                this.end.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each ReadInto call replaces a field through its out argument; fields replaced before a
        /// failure keep their new values.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<BoolValue>(reader, out this.identity);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.profile);
                TypeCodes.ReadInto<UInt32Value>(reader, out this.start);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.limits);
                TypeCodes.ReadInto<ByteValue>(reader, out this.window);
                TypeCodes.ReadInto<UInt32Value>(reader, out this.end);
                // Loaded is recorded only after all six fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Any exception from the reads marks the record Faulted before it is rethrown to
                // the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
