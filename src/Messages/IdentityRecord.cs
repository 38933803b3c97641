/*
 * Wraps one ASCII string as a data record with type id 0xFD02. Write emits the string through its
 * own Write. Read replaces it through TypeCodes.ReadInto and sets Kind to Loaded, or to Faulted
 * before rethrowing. Equals compares the string when the other object is exactly this type, and
 * the operators handle nulls before deferring to Equals.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class IdentityRecord : SerializableValue
    {
        private AsciiStringValue identity;
        public const ushort RecordId = 0xFD02;

        public AsciiStringValue Identity
        {
            get => identity;
            set => identity = value;
        }

        public override ushort TypeId => RecordId;

        /// <summary>
        /// A default-built record carries the literal string shown rather than an empty value, so
        /// two default records compare equal.
        /// </summary>
        public IdentityRecord()
        {
            identity = new AsciiStringValue("1234567890");
        }

        public IdentityRecord(AsciiStringValue identity)
        {
            this.identity = identity;
        }

        /// <summary>
        /// A constant hash stays consistent with Equals whatever string is held.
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

            // Any other type, including a derived one, is passed to base.Equals instead of being
            // compared by its string.
            if (obj.GetType() == typeof(IdentityRecord))
            {
                IdentityRecord other = (IdentityRecord)obj;
                if (!identity.Equals(other.identity))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// A null left equals only a null right; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(IdentityRecord left, IdentityRecord right)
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

        public static bool operator !=(IdentityRecord left, IdentityRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                identity.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto(reader, out identity);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
