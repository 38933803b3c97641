/*
 * Holds one message record of four typed value fields (two UInt16, an ASCII string and a
 * single-precision float) and moves it to and from a binary stream. Write emits the fields in
 * declaration order, and Read fills them back in that order, then records Loaded or Faulted in the
 * inherited Kind. TypeId reports KindCode 0x1101, and the equality members compare all four
 * fields.
 */
namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    [Data]
    internal class ChainRecord2 : SerializableValue
    {
        private UInt16Value owner;
        private UInt16Value backup;
        private AsciiStringValue session;
        private SingleValue chain;
        /// <summary>
        /// TypeId returns this constant; it differs from the 0x1102 of AuditRecord.
        /// </summary>
        public const ushort KindCode = 0x1101;

        /// <summary>
        /// Fresh empty value objects let Write and Equals run on a record that was never read or
        /// set.
        /// </summary>
        public ChainRecord2()
        {
            this.owner = new UInt16Value();
            this.backup = new UInt16Value();
            this.session = new AsciiStringValue();
            this.chain = new SingleValue();
        }

        /// <summary>
        /// Keeps the passed references, with no null check; a null argument throws
        /// NullReferenceException once Write or Equals reaches that field.
        /// </summary>
        public ChainRecord2(UInt16Value owner, UInt16Value backup, AsciiStringValue session, SingleValue chain)
        {
            this.owner = owner;
            this.backup = backup;
            this.session = session;
            this.chain = chain;
        }

        public UInt16Value Owner
        {
            get { return this.owner; }
            set { this.owner = value; }
        }

        public UInt16Value Backup
        {
            get { return this.backup; }
            set { this.backup = value; }
        }

        public AsciiStringValue Session
        {
            get { return this.session; }
            set { this.session = value; }
        }

        public SingleValue Chain
        {
            get { return this.chain; }
            set { this.chain = value; }
        }

        public override ushort TypeId
        {
            get { return KindCode; }
        }

        /// <summary>
        /// Every instance hashes to 0, so records that compare equal always share a hash code.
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
            // Only an exact ChainRecord2 is compared field by field, returning false at the first
            // mismatch; any other type goes to base.Equals.
            if (obj.GetType() == typeof(ChainRecord2))
            {
                ChainRecord2 other = (ChainRecord2)obj;
                if (!this.owner.Equals(other.owner))
                {
                    return false;
                }
                if (!this.backup.Equals(other.backup))
                {
                    return false;
                }
                if (!this.session.Equals(other.session))
                {
                    return false;
                }
                if (!this.chain.Equals(other.chain))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls are equal, a null left side is not; otherwise Equals decides and returns false
        /// for a null right side.
        /// </summary>
        public static bool operator ==(ChainRecord2 left, ChainRecord2 right)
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

        public static bool operator !=(ChainRecord2 left, ChainRecord2 right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The write order must match the read order in Read, because each value is read back by
        /// position in the stream.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.owner.Write(writer);
                this.backup.Write(writer);
                this.session.Write(writer);
                this.chain.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fields replaced by ReadInto before an exception keep their new values even though the
        /// record ends up Faulted.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<UInt16Value>(reader, out this.owner);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.backup);
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.session);
                TypeCodes.ReadInto<SingleValue>(reader, out this.chain);
                // Loaded is set only after all four reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Faulted is recorded before the exception is rethrown to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
