/*
 * Holds a snapshot of type code 56178 made of a single-byte header followed by an ASCII body
 * string. Write emits header then body, and Read must consume them in that order to stay aligned
 * with the writer. Equality compares both fields when the runtime type is exactly SnapshotMessage,
 * == and != route through Equals, and GetHashCode is constant.
 */
using System;
using Brimeto.Types;
using System.IO;

namespace Messages
{
    [Data] internal class SnapshotMessage : SerializableValue
    {

        private ByteValue header;

        private AsciiStringValue body;

        /// <summary>
        /// The type code of this message; TypeId returns it.
        /// </summary>
        public const ushort SnapshotCode = 56178;

        /// <summary>
        /// Both fields start as new value objects, so Write and Equals can run on a default
        /// instance.
        /// </summary>
        public SnapshotMessage()
        {
            this.header = new ByteValue();
            this.body = new AsciiStringValue();
        }

        public SnapshotMessage(ByteValue header, AsciiStringValue body)
        {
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

        public AsciiStringValue Body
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

        public override ushort TypeId
        {
            get
            {
                return SnapshotCode;
            }
        }

        /// <summary>
        /// Every instance hashes to 0, which keeps any pair that Equals treats as equal in the same
        /// hash bucket.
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
            int match;
            // Exact runtime-type matching sends subclasses and unrelated types to base.Equals.
            if (obj.GetType() == typeof(SnapshotMessage))
            {
                match = 0;
            }
            else
            {
                match = 1;
            }
            if (match == 0)
            {
                SnapshotMessage other = (SnapshotMessage)obj;
                // The header is compared first, then the body, and the first difference returns
                // false.
                if (!this.header.Equals(other.header))
                {
                    return false;
                }
                if (!this.body.Equals(other.body))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(SnapshotMessage left, SnapshotMessage right)
        {
            // Two nulls compare equal, and a null left against a non-null right does not.
            // Otherwise the result comes from left.Equals.
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(SnapshotMessage left, SnapshotMessage right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                body.Write(writer);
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
                TypeCodes.ReadInstance(reader, out header);
                TypeCodes.ReadInstance(reader, out body);
                // Loaded marks a complete read of both fields. On any exception Kind becomes
                // Faulted and the exception is rethrown.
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
