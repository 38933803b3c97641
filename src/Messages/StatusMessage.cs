/*
 * Holds a status message of type code 258 made of an ASCII header, a 32-bit details value and a
 * MarkerRecord. Write emits header, details and info in that order, and Read consumes the same
 * three in the same order, marking the message Loaded only on success. Equality compares all three
 * fields for exact StatusMessage instances, with == and != built on Equals and a hash code fixed
 * at 0.
 */
using System;
using Brimeto.Types;
using System.IO;

namespace Messages
{
    [Data]
    internal class StatusMessage : SerializableValue
    {
        private AsciiStringValue header;
        private UInt32Value details;
        private MarkerRecord info;
        public const ushort StatusCode = 258;
        /// <summary>
        /// All three fields start as new instances, so a default message can be serialized or
        /// compared without setting any property.
        /// </summary>
        public StatusMessage()
        {
            this.header = new AsciiStringValue();
            this.details = new UInt32Value();
            this.info = new MarkerRecord();
        }
        public StatusMessage(AsciiStringValue header, UInt32Value details, MarkerRecord info)
        {
            this.header = header;
            this.details = details;
            this.info = info;
        }
        public AsciiStringValue Header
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
        public UInt32Value Details
        {
            get
            {
                return this.details;
            }
            set
            {
                this.details = value;
            }
        }
        public MarkerRecord Info
        {
            get
            {
                return this.info;
            }
            set
            {
                this.info = value;
            }
        }
        public override ushort TypeId
        {
            get
            {
                return StatusCode;
            }
        }
        /// <summary>
        /// A constant 0 keeps the hash consistent with Equals no matter how the settable fields
        /// change.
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
            // Only an exact StatusMessage takes the field comparison. Anything else, including a
            // subclass, goes to base.Equals.
            if (obj.GetType() == typeof(StatusMessage))
            {
                match = 0;
            }
            else
            {
                match = 1;
            }
            if (match == 0)
            {
                StatusMessage other = (StatusMessage)obj;
                // Header, details and info are compared in serialization order, stopping at the
                // first mismatch.
                if (!this.header.Equals(other.header))
                {
                    return false;
                }
                if (!this.details.Equals(other.details))
                {
                    return false;
                }
                if (!this.info.Equals(other.info))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(StatusMessage left, StatusMessage right)
        {
            // Both null gives true and a null left alone gives false. Otherwise left.Equals
            // decides and rejects a null right.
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
        public static bool operator !=(StatusMessage left, StatusMessage right)
        {
            return !(left == right);
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                details.Write(writer);
                info.Write(writer);
            }
            catch (Exception)
            {
                // The rethrow leaves Kind unchanged, so a failed write is not recorded as Faulted.
                throw;
            }
        }
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out header);
                TypeCodes.ReadInstance(reader, out details);
                TypeCodes.ReadInstance(reader, out info);
                // Loaded is set after all three reads succeed. Any exception sets Faulted and
                // propagates.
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
