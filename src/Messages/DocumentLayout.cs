/*
 * Carries one message, type id 54, made of a 32-bit value, a byte value and a list of
 * ExtendedStatusRecord entries, and moves it to and from a binary stream. Write emits the three
 * fields in declaration order, and Read consumes them in that same order, so any change to one
 * method must be mirrored in the other. Read also records on Kind whether loading finished or
 * failed. Equality compares all three fields, and the list is compared through IsEqualTo.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class DocumentLayout : SerializableValue
    {
        private UInt32Value m_info;
        private ByteValue m_details;
        private ItemList<ExtendedStatusRecord> m_entries;

        /// <summary>
        /// Returned by TypeId; the three message classes shown use 54, 65 and 64.
        /// </summary>
        public const ushort ClassId = 54;

        /// <summary>
        /// Gives every field an empty instance, so Write and Equals can run on a new object without
        /// meeting a null field.
        /// </summary>
        public DocumentLayout()
        {
            this.m_info = new UInt32Value();
            this.m_details = new ByteValue();
            this.m_entries = new ItemList<ExtendedStatusRecord>();
        }

        public DocumentLayout(UInt32Value info, ByteValue details, ItemList<ExtendedStatusRecord> entries)
        {
            this.m_info = info;
            this.m_details = details;
            this.m_entries = entries;
        }

        public UInt32Value Info
        {
            get { return this.m_info; }
            set { this.m_info = value; }
        }

        public ByteValue Details
        {
            get { return this.m_details; }
            set { this.m_details = value; }
        }

        /// <summary>
        /// Converts between the array that callers use and the ItemList held in m_entries through
        /// the list type's cast operators.
        /// </summary>
        public ExtendedStatusRecord[] Entries
        {
            get { return (ExtendedStatusRecord[])this.m_entries; }
            set { this.m_entries = (ItemList<ExtendedStatusRecord>)value; }
        }

        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Every instance returns the same value, so objects that Equals reports as equal always
        /// share a hash code. Hashed collections then depend on Equals for every lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object a)
        {
            if (a == null)
            {
                return false;
            }
            // The type must match exactly; an instance of a derived class is not compared field by
            // field and goes to base.Equals instead.
            if (a.GetType() == typeof(DocumentLayout))
            {
                DocumentLayout other = (DocumentLayout)a;
                if (!this.m_info.Equals(other.m_info)
                    || !this.m_details.Equals(other.m_details)
                    || !this.m_entries.IsEqualTo(other.m_entries))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(a);
        }

        public static bool operator ==(DocumentLayout a, DocumentLayout b)
        {
            // The cast to object stops this test from calling the operator again. Two nulls are
            // equal, and a null left side never equals a non-null right side.
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(DocumentLayout a, DocumentLayout b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter writer)
        {
            this.m_info.Write(writer);
            this.m_details.Write(writer);
            this.m_entries.Write(writer);
        }

        public override void Read(BinaryReader reader, int nVersion)
        {
            // If any read throws, Kind becomes Faulted and the exception is rethrown; fields read
            // before the failure keep their new values.
            try
            {
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.m_info);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.m_details);
                TypeCodes.ReadInstance<ItemList<ExtendedStatusRecord>>(reader, out this.m_entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
