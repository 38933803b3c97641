/*
 * Defines a four-byte serializable message with type code 29972. Its bytes default to 'M', 'S', 0,
 * 0 and are written and read in the fixed order first, second, third, fourth, so Write and Read
 * must keep the same field order for a round trip to match. Equality compares the four bytes, and
 * Read records in Kind whether loading succeeded.
 */
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class FileTransferMessage2 : SerializableValue
    {
        /// <summary>
        /// The type code of this message; the TypeId override below returns it.
        /// </summary>
        public const ushort MessageCodeValue = 29972;

        /// <summary>
        /// First byte on the wire; each of the four fields is one ByteValue written by Write and
        /// filled by Read in declaration order.
        /// </summary>
        private ByteValue first;

        private ByteValue second;

        private ByteValue third;

        private ByteValue fourth;

        /// <summary>
        /// Default message: bytes 'M' and 'S' followed by two zero bytes.
        /// </summary>
        public FileTransferMessage2()
        {
            this.first = new ByteValue((byte)'M');
            this.second = new ByteValue((byte)'S');
            this.third = new ByteValue(0);
            this.fourth = new ByteValue(0);
        }

        public FileTransferMessage2(ByteValue first, ByteValue second, ByteValue third, ByteValue fourth)
        {
            this.first = first;
            this.second = second;
            this.third = third;
            this.fourth = fourth;
        }

        public ByteValue FirstPart
        {
            get
            {
                return this.first;
            }

            set
            {
                this.first = value;
            }
        }

        public ByteValue SecondPart
        {
            get
            {
                return this.second;
            }

            set
            {
                this.second = value;
            }
        }

        public ByteValue ThirdPart
        {
            get
            {
                return this.third;
            }

            set
            {
                this.third = value;
            }
        }

        public ByteValue FourthPart
        {
            get
            {
                return this.fourth;
            }

            set
            {
                this.fourth = value;
            }
        }

        public override ushort TypeId =>
            MessageCodeValue;

        /// <summary>
        /// Every instance hashes to 0, which stays consistent with Equals because equal messages
        /// share a hash, though hash-based collections then place all instances under one hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares byte by byte only when obj's runtime type is exactly FileTransferMessage2; any
        /// other type, including subclasses, falls back to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(FileTransferMessage2))
            {
                FileTransferMessage2 other = (FileTransferMessage2)obj;

                if (!this.first.Equals(other.first))
                {
                    return false;
                }

                if (!this.second.Equals(other.second))
                {
                    return false;
                }

                if (!this.third.Equals(other.third))
                {
                    return false;
                }

                if (!this.fourth.Equals(other.fourth))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls are equal, a null left side equals nothing else, and otherwise Equals decides,
        /// so a null right side reaches Equals and yields false.
        /// </summary>
        public static bool operator ==(FileTransferMessage2 left, FileTransferMessage2 right)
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

        public static bool operator !=(FileTransferMessage2 left, FileTransferMessage2 right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.first.Write(writer);
                this.second.Write(writer);
                this.third.Write(writer);
                this.fourth.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the four fields from reader with TypeCodes.ReadInstance and marks Kind Loaded on
        /// success; on any failure Kind becomes Faulted before the exception is rethrown, and
        /// fields read before the failure keep their new values.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.first);
                TypeCodes.ReadInstance(reader, out this.second);
                TypeCodes.ReadInstance(reader, out this.third);
                TypeCodes.ReadInstance(reader, out this.fourth);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
