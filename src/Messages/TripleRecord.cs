/*
 * Holds three UInt32Value fields that are written one after another and read back in the same
 * order. It is the element type of the list in StateRecord, so its layout sits inside that
 * record's stream. Equality compares the three values pairwise. Read marks Kind as Loaded or
 * Faulted the same way the other records do.
 */
using System;
using System.IO;

namespace Messages
{
    [Brimeto.Types.Data]
    internal class TripleRecord : SerializableValue
    {
        private UInt32Value first;
        private UInt32Value second;
        private UInt32Value third;

        /// <summary>
        /// TypeId returns this value for every instance of the class.
        /// </summary>
        public const ushort TypeCode = 65281;

        /// <summary>
        /// Each field starts as a fresh UInt32Value, so a default record can be written and
        /// compared right away.
        /// </summary>
        public TripleRecord()
        {
            this.first = new UInt32Value();
            this.second = new UInt32Value();
            this.third = new UInt32Value();
        }

        public TripleRecord(UInt32Value first, UInt32Value second, UInt32Value third)
        {
            this.first = first;
            this.second = second;
            this.third = third;
        }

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

        public UInt32Value Third
        {
            get { return this.third; }
            set { this.third = value; }
        }

        public override ushort TypeId
        {
            get { return TypeCode; }
        }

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
            if (obj.GetType() == typeof(TripleRecord))
            {
                TripleRecord other = (TripleRecord)obj;
                // Fields are compared in order and the first mismatch ends the check: for values
                // (1, 2, 3) and (1, 5, 3), the check stops at second and third is never compared.
                return this.first.Equals(other.first)
                    && this.second.Equals(other.second)
                    && this.third.Equals(other.third);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Null on both sides yields true; otherwise a null left side yields false and the left
        /// operand's Equals decides the rest.
        /// </summary>
        public static bool operator ==(TripleRecord left, TripleRecord right)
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

        public static bool operator !=(TripleRecord left, TripleRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            // Each value writes itself, so the record's serialized size is the sum of the three
            // values' sizes.
            this.first.Write(writer);
            this.second.Write(writer);
            this.third.Write(writer);
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The read order first, second, third mirrors Write, and swapping any two would
                // mix up the values on a round trip.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.first);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.second);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.third);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Faulted is set before rethrowing, and any fields read before the failure keep
                // their new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
