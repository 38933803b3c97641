/*
 * Holds a data record with type id 0xFD03 made of two 16-bit values and a 64-bit value, serialized
 * in the order Primary, Secondary, Limits. Read fills the same three fields in the same order
 * through TypeCodes.ReadInto and sets Kind to Loaded, or to Faulted before rethrowing. Equals
 * compares all three fields when the other object is exactly this type. The == and != operators
 * handle nulls first and then defer to Equals.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class ChannelConfigRecord : SerializableValue
    {
        private UInt16Value primary;
        private UInt16Value secondary;
        private UInt64Value limits;
        /// <summary>
        /// The type code of this message; TypeId returns it.
        /// </summary>
        public const ushort RecordId = 0xFD03;

        public UInt16Value Primary
        {
            get => primary;
            set => primary = value;
        }

        public UInt16Value Secondary
        {
            get => secondary;
            set => secondary = value;
        }

        public UInt64Value Limits
        {
            get => limits;
            set => limits = value;
        }

        public override ushort TypeId => RecordId;

        /// <summary>
        /// Every field starts as a fresh value, so a record built this way can be written or
        /// compared without meeting a null field.
        /// </summary>
        public ChannelConfigRecord()
        {
            primary = new UInt16Value();
            secondary = new UInt16Value();
            limits = new UInt64Value();
        }

        public ChannelConfigRecord(UInt16Value primary, UInt16Value secondary, UInt64Value limits)
        {
            this.primary = primary;
            this.secondary = secondary;
            this.limits = limits;
        }

        /// <summary>
        /// A constant hash stays consistent with the field-based Equals whatever the field values
        /// are.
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

            // The exact type check means an instance of a derived type is never matched by fields
            // and falls through to base.Equals instead.
            if (obj.GetType() == typeof(ChannelConfigRecord))
            {
                ChannelConfigRecord other = (ChannelConfigRecord)obj;
                if (!primary.Equals(other.primary))
                {
                    return false;
                }

                if (!secondary.Equals(other.secondary))
                {
                    return false;
                }

                if (!limits.Equals(other.limits))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Both null counts as equal, and a null left with a non-null right as unequal. Otherwise
        /// Equals decides, and it returns false for a null right.
        /// </summary>
        public static bool operator ==(ChannelConfigRecord left, ChannelConfigRecord right)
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

        public static bool operator !=(ChannelConfigRecord left, ChannelConfigRecord right)
        {
            return !(left == right);
        }

        /// <summary>
        /// This order must mirror the order in Read for a record to survive a write followed by a
        /// read.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                primary.Write(writer);
                secondary.Write(writer);
                limits.Write(writer);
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
                TypeCodes.ReadInto(reader, out primary);
                TypeCodes.ReadInto(reader, out secondary);
                TypeCodes.ReadInto(reader, out limits);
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
