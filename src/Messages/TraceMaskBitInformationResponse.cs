/*
 * Defines the TraceMaskBitInformation reply, whose payload is a list of ChannelState entries.
 * Write hands the list to ItemList's own Write, and Read rebuilds it with TypeCodes.ReadInto. This
 * class fixes only that the list is the whole body. Kind becomes Loaded after the list parses, or
 * Faulted before the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    class TraceMaskBitInformationResponse : ReadableValue<TraceMaskBitInformationResponse>
    {
        private ItemList<ChannelState> _bits; 
        public const byte TypeCode = 237;

        public TraceMaskBitInformationResponse()
        {
            // An empty list rather than null, so a new reply has a list to serialize before Bits
            // is set.
            _bits = new ItemList<ChannelState>();
        }

        public TraceMaskBitInformationResponse(ItemList<ChannelState> bits)
        {
            _bits = bits; 
        }

        /// <summary>
        /// The property exposes an array. The getter converts the stored ItemList, and the setter
        /// replaces it with a list converted from the given array.
        /// </summary>
        public ChannelState[] Bits
        {
            get { return (ChannelState[])_bits; }
            set { _bits = (ItemList<ChannelState>)value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "TraceMaskBitInformation"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _bits.Write(writer); 
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                TypeCodes.ReadInto(reader, out _bits); 
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }


        #endregion
    }
}
