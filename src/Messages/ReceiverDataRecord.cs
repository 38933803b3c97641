/*
 * Wraps a single CorrectionRecord as a root binary record with wire Id 1026, PayloadSize 1 and
 * Version 4. Write and Read pass straight through to the payload, and Read sets Kind to Loaded or,
 * on any exception, to Faulted before rethrowing. Equality is by payload: two ReceiverDataRecord
 * instances are equal when their payloads are, and the == and != operators route through Equals.
 */
using System;
namespace Messages
{
    [Root]
    internal class ReceiverDataRecord: BinaryRecord
    {
        private CorrectionRecord payload;

        public const ushort Id = 1026;

        public ReceiverDataRecord()
        {
            this.payload = new CorrectionRecord();
        }

        public ReceiverDataRecord(CorrectionRecord payload)
        {
            this.payload = payload;
        }

        public CorrectionRecord Payload
        {
            get
            {
                return this.payload;
            }
            set
            {
                this.payload = value;
            }
        }

        public override ushort WireId
        {
            get
            {
                return Id;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 1;
            }
        }

        public override byte Version
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Returns a constant, so records with equal payloads always share a hash code; every
        /// instance falls into the same hash bucket.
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

            // An exact type match is required, so a subclass instance falls through to base.Equals
            // instead of comparing payloads.
            if (obj.GetType() == typeof(ReceiverDataRecord))
            {
                ReceiverDataRecord other = (ReceiverDataRecord)obj;
                return this.payload.Equals(other.payload);
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls are equal and a null left with a non-null right is unequal; otherwise Equals
        /// decides, returning false for a null right. The casts to object make the null tests
        /// reference comparisons instead of calls back into this operator.
        /// </summary>
        public static bool operator ==(ReceiverDataRecord left, ReceiverDataRecord right)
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

        public static bool operator !=(ReceiverDataRecord left, ReceiverDataRecord right)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(left == right);
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.payload.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                TypeCodes.ReadInstance<CorrectionRecord>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
