#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Request on port 5, Descriptor 20, carrying a list of ASCII descriptors followed by a
    /// boolean.
    /// </summary>
    [Messages.SequenceAttribute()]
    internal class VerifyCapabilitiesWithOwireRequest : Messages.ValueRecord<VerifyCapabilitiesWithOwireRequest>
    {
        private ItemList<Messages.AsciiStringValue> _Descriptors;
        private Messages.BoolValue _Status;
        public const byte Identifier = 5;
        
        /// <summary>
        /// Both fields default to empty values rather than null, so a bare request can be written.
        /// </summary>
        public VerifyCapabilitiesWithOwireRequest()
        {
            _Descriptors = new ItemList<Messages.AsciiStringValue>();
            _Status = new Messages.BoolValue();
        }
        
        /// <summary>
        /// Arguments are stored without null checks; a null list or status fails in Write.
        /// </summary>
        public VerifyCapabilitiesWithOwireRequest(ItemList<Messages.AsciiStringValue> descriptors, Messages.BoolValue status)
        {
            _Descriptors = descriptors;
            _Status = status;
        }
        
        /// <summary>
        /// The array view converts to and from the stored list; assigning replaces it outright.
        /// </summary>
        public Messages.AsciiStringValue[] Descriptors
        {
            get
            {
                return (Messages.AsciiStringValue[])this._Descriptors;
            }
            set
            {
                this._Descriptors = (ItemList<Messages.AsciiStringValue>)value;
            }
        }
        
        public Messages.BoolValue Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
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
                // The label spells OWire while the class name uses Owire; anything matching on
                // Label must use this exact spelling.
                return "VerifyCapabilitiesWithOWire";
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
        /// The list comes first, then the status; Read consumes them in the same order, so change
        /// both together.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _Descriptors.Write(writer);
                _Status.Write(writer);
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
                Messages.TypeCodes.ReadInstance(reader, out _Descriptors);
                Messages.TypeCodes.ReadInstance(reader, out _Status);
                // Loaded is set only after both fields are read; any failure sets Faulted and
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
