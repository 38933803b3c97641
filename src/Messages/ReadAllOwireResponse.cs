#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Reply on port 4 carrying a list of DataRecord entries, with Descriptor 20 matching its
    /// request.
    /// </summary>
    [Messages.MappingAttribute()]
    internal class ReadAllOwireResponse : Messages.ReadableValue<ReadAllOwireResponse>
    {
        private ItemList<Messages.DataRecord> _Entries;
        public const byte Identifier = 4;
        
        public ReadAllOwireResponse()
        {
            // Defaults to an empty list rather than null so Write can run on a new instance.
            _Entries = new ItemList<Messages.DataRecord>();
        }
        
        public ReadAllOwireResponse(ItemList<Messages.DataRecord> entries)
        {
            _Entries = entries;
        }
        
        /// <summary>
        /// Converts between the stored list and an array; setting it replaces the whole list.
        /// </summary>
        public Messages.DataRecord[] Entries
        {
            get
            {
                return (Messages.DataRecord[])this._Entries;
            }
            set
            {
                this._Entries = (ItemList<Messages.DataRecord>)value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }
        
        public override byte Port
        {
            get
            {
                return Identifier;
            }
        }

        public override string Label
        {
            get
            {
                return "ReadAllOwire";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }
        }

        public override Messages.UInt16Value Descriptor
        {
            get
            {
                return (Messages.UInt16Value)20;
            }
        }

        /// <summary>
        /// The list is written with its d method; Read restores it through ReadInstance.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _Entries.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                Messages.TypeCodes.ReadInstance(reader, out _Entries);
                // Loaded is set only after the list is fully read; failure sets Faulted and
                // rethrows.
                this.Kind = Messages.PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = Messages.PacketKind.Faulted;
                throw;
            }
        }
    }
}
