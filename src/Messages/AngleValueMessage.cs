/*
 * Holds one DoubleValue and exposes itself as a BinaryRecord with wire id 3585 and version 14.
 * Write emits that value and Read parses it back. Equality looks only at the wrapped value, and
 * the == and != operators go through Equals once the null cases are settled. Read sets Kind to
 * Loaded after the value is parsed, or to Faulted before rethrowing if parsing throws, so Kind
 * shows how the last read ended.
 */
using System.IO;

namespace Messages
{
    [Root]
    internal class AngleValueMessage : BinaryRecord
    {
        private DoubleValue angle;

        public const ushort CommandId = 3585;

        /// <summary>
        /// Seeds the angle with a fixed DoubleValue rather than an empty one, so a new instance
        /// writes that value until Value is assigned.
        /// </summary>
        public AngleValueMessage()
        {
            angle = new DoubleValue(0.64577);
        }

        public AngleValueMessage(DoubleValue value)
        {
            angle = value;
        }

        public DoubleValue Value
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }

        public override ushort WireId => CommandId;

        public override ushort PayloadSize => 1;

        public override byte Version => 14;

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares by value only when obj is exactly this type; an instance of any other type,
        /// including a subclass, is left to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(AngleValueMessage))
                {
                    AngleValueMessage other = (AngleValueMessage)obj;
                    if (!angle.Equals(other.angle))
                    {
                        return false;
                    }
                    return true;
                }
                return base.Equals(obj);
            }
            return false;
        }

        /// <summary>
        /// Two nulls are equal, and a null left with a non-null right is unequal without calling
        /// Equals. Otherwise Equals decides, and it returns false for a null right.
        /// </summary>
        public static bool operator ==(AngleValueMessage left, AngleValueMessage right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }

            return ((object)left != null) && left.Equals(right);
        }

        public static bool operator !=(AngleValueMessage left, AngleValueMessage right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                angle.Write(writer);
            }
            catch
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out angle);
                Kind = PacketKind.Loaded;
            }
            catch
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
