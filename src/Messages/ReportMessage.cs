/*
 * Holds a report of type code 45267 made of an ASCII details string followed by a 16-bit summary
 * value. Write and Read handle the two fields in the order details, then summary. Equals compares
 * both fields only when the other object's runtime type is exactly ReportMessage, and the == and
 * != operators defer to it.
 */
using System;
using Brimeto.Types;
using System.IO;

namespace Messages
{
    [Data] internal class ReportMessage : SerializableValue
    {
        private AsciiStringValue details;
        private UInt16Value summary;
        /// <summary>
        /// The type code of this message; TypeId returns it.
        /// </summary>
        public const ushort ReportCode = 45267;
        /// <summary>
        /// Both fields start as new value objects, so a default instance can be written or compared
        /// without setting either property.
        /// </summary>
        public ReportMessage()
        {
            this.details = new AsciiStringValue();
            this.summary = new UInt16Value();
        }
        public ReportMessage(AsciiStringValue details, UInt16Value summary)
        {
            this.details = details;
            this.summary = summary;
        }
        public AsciiStringValue Details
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
        public UInt16Value Summary
        {
            get
            {
                return this.summary;
            }
            set
            {
                this.summary = value;
            }
        }
        public override ushort TypeId
        {
            get
            {
                return ReportCode;
            }
        }
        /// <summary>
        /// Returns 0 for every instance, so messages that Equals finds equal also share a hash code
        /// regardless of later property changes.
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
            // A subclass instance fails this exact-type test and is judged by base.Equals instead
            // of by field comparison.
            if (obj.GetType() == typeof(ReportMessage))
            {
                match = 0;
            }
            else
            {
                match = 1;
            }
            if (match == 0)
            {
                ReportMessage other = (ReportMessage)obj;
                if (!this.details.Equals(other.details))
                {
                    return false;
                }
                if (!this.summary.Equals(other.summary))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(ReportMessage left, ReportMessage right)
        {
            // Null on both sides gives true and null only on the left gives false. Otherwise
            // left.Equals decides, and it returns false for a null right.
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
        public static bool operator !=(ReportMessage left, ReportMessage right)
        {
            return !(left == right);
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                details.Write(writer);
                summary.Write(writer);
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
                TypeCodes.ReadInstance(reader, out details);
                TypeCodes.ReadInstance(reader, out summary);
                // Loaded is set only after both fields are read. Any exception sets Faulted and is
                // rethrown.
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
