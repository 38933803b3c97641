/*
 * Serializes a root binary record whose whole body is the RangeRecord payload, with PayloadSize 8
 * and Version 4. Write and Read delegate to the payload, and Read sets Kind to Loaded on success
 * or to Faulted before rethrowing any exception. Two SatelliteDataRecord instances compare equal
 * when their payloads do, and == and != go through that Equals.
 */
using System;
namespace Messages
{
    /// <summary>
    /// This record wraps one RangeRecord under wire Id 1025. Its WireId returns the Id constant.
    /// </summary>
    [Root]
    internal class SatelliteDataRecord: BinaryRecord
    {
        private RangeRecord payload;

        public const ushort Id = 1025;

        /// <summary>
        /// Starts with an empty RangeRecord so Write has a payload to delegate to on a fresh
        /// record.
        /// </summary>
        public SatelliteDataRecord()
        {
            this.payload = new RangeRecord();
        }

        public SatelliteDataRecord(RangeRecord payload)
        {
            this.payload = payload;
        }

        public RangeRecord Payload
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
                return 8;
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
        /// A constant hash keeps equal records hashing alike, since Equals compares payloads and no
        /// payload hash is used; every instance shares one bucket.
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

            // Only an exact SatelliteDataRecord reaches the payload comparison; subclasses and
            // other types defer to base.Equals.
            if (obj.GetType() == typeof(SatelliteDataRecord))
            {
                SatelliteDataRecord other = (SatelliteDataRecord)obj;
                return this.payload.Equals(other.payload);
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Both null gives true and only left null gives false; a null right reaches Equals, which
        /// returns false. The object casts keep these null tests from calling this operator
        /// recursively.
        /// </summary>
        public static bool operator ==(SatelliteDataRecord left, SatelliteDataRecord right)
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

        /// <summary>
        /// Defined as the negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(SatelliteDataRecord left, SatelliteDataRecord right)
        {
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
                TypeCodes.ReadInstance<RangeRecord>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted is recorded before the exception leaves, so callers can tell the payload
                // was not loaded.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
