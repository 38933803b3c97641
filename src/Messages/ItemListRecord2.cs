/*
 * Holds a DeviceInstance header and a list of TraceChannelSetting entries, and moves them to and
 * from a binary stream. Write emits the header and then the list, and Read takes them back in that
 * same order, so the two methods must change together. Equality compares both fields. The Kind
 * flag records whether the last Read finished or threw.
 */
using System;
using System.IO;

namespace Messages
{
    [Brimeto.Types.Data]
    internal class ItemListRecord2 : SerializableValue
    {
        private DeviceInstance header;
        private ItemList<TraceChannelSetting> items;

        /// <summary>
        /// TypeId returns this constant, and each of the five record classes here uses a different
        /// value.
        /// </summary>
        public const ushort TypeCode = 65288;

        public ItemListRecord2()
        {
            this.header = new DeviceInstance();
            this.items = new ItemList<TraceChannelSetting>();
        }

        public ItemListRecord2(DeviceInstance header, ItemList<TraceChannelSetting> items)
        {
            this.header = header;
            this.items = items;
        }

        public DeviceInstance Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        /// <summary>
        /// Converts between the stored ItemList and an array through the ItemList casts, in both
        /// directions.
        /// </summary>
        public TraceChannelSetting[] Items
        {
            get { return (TraceChannelSetting[])this.items; }
            set { this.items = (ItemList<TraceChannelSetting>)value; }
        }

        public override ushort TypeId
        {
            get { return TypeCode; }
        }

        /// <summary>
        /// Returns the same value for every instance, so equal records always hash alike even
        /// though every field can be reassigned.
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
            // instead of having its fields compared.
            if (obj.GetType() == typeof(ItemListRecord2))
            {
                ItemListRecord2 other = (ItemListRecord2)obj;
                return this.header.Equals(other.header)
                    && this.items.IsEqualTo(other.items);
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ItemListRecord2 left, ItemListRecord2 right)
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

        public static bool operator !=(ItemListRecord2 left, ItemListRecord2 right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            this.header.Write(writer);
            this.items.Write(writer);
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Fields are read in the order Write emitted them: the header first, then the
                // list.
                TypeCodes.ReadInstance<DeviceInstance>(reader, out this.header);
                TypeCodes.ReadInstance<ItemList<TraceChannelSetting>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind is set to Faulted before rethrowing, so a caller that catches the exception
                // can see that the header may already hold newly read data while the list does
                // not.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
