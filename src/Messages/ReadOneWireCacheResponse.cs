/*
 * Represents the ReadOneWireCache reply and converts it to and from a binary stream as a list of
 * device states followed by a list of 64-bit values. Read consumes the two lists in the order
 * Write emits them, then sets Kind to Loaded, or to Faulted before rethrowing.
 */
namespace Messages
{
    [Mapping]
    internal class ReadOneWireCacheResponse : ReadableValue<ReadOneWireCacheResponse>
    {
        private ItemList<DeviceState> items;
        private ItemList<UInt64Value> entries;

        /// <summary>
        /// Version holds 2, the same number Port returns, but Port uses its own literal, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const byte Version = 2;

        public ReadOneWireCacheResponse()
        {
            this.items = new ItemList<DeviceState>();
            this.entries = new ItemList<UInt64Value>();
        }

        public ReadOneWireCacheResponse(ItemList<DeviceState> items, ItemList<UInt64Value> entries)
        {
            this.items = items;
            this.entries = entries;
        }

        /// <summary>
        /// Both array properties convert through ItemList's explicit conversions, and the fields
        /// themselves remain lists.
        /// </summary>
        public DeviceState[] Items { get => (DeviceState[])this.items; set => this.items = (ItemList<DeviceState>)value; }

        public UInt64Value[] Entries { get => (UInt64Value[])this.entries; set => this.entries = (ItemList<UInt64Value>)value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => 2;

        public override string Label => "ReadOneWireCache";

        public override byte Level => 24;

        /// <summary>
        /// Descriptor is 0 here, unlike the 3 used by the Prepare messages and the 30 used by the
        /// file messages.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.items.Write(writer);
                this.entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.items);
                TypeCodes.ReadInstance(reader, out this.entries);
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
