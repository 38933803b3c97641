#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Completion event sent on port Identifier, carrying a 32-bit value, a 64-bit counter and two
    /// strings.
    /// </summary>
    [Messages.ElementAttribute()]
    internal class RunProcessCompletedEvent : Messages.ValueKindTwo<RunProcessCompletedEvent>
    {
        private Messages.UInt32Value _Value3;
        private Messages.UInt64Value _Counter;
        private Messages.UnicodeStringValue _Detail;
        private Messages.UnicodeStringValue _Footer;
        public const byte Identifier = 19;
        
        public RunProcessCompletedEvent()
        {
            // The default Value3 is 16777215, that is 0xFFFFFF, the low 24 bits set; the counter
            // starts at zero.
            _Value3 = new Messages.UInt32Value(16777215u);
            _Counter = new Messages.UInt64Value(0ul);
            _Detail = new Messages.UnicodeStringValue();
            _Footer = new Messages.UnicodeStringValue();
        }
        
        /// <summary>
        /// Arguments are stored without null checks, so a null field throws once Write runs.
        /// </summary>
        public RunProcessCompletedEvent(Messages.UInt32Value value3, 
                Messages.UInt64Value counter, 
                Messages.UnicodeStringValue detail, 
                Messages.UnicodeStringValue footer)
        {
            _Value3 = value3;
            _Counter = counter;
            _Detail = detail;
            _Footer = footer;
        }
        
        public Messages.UInt32Value Value3
        {
            get
            {
                return this._Value3;
            }
            set
            {
                this._Value3 = value;
            }
        }
        
        public Messages.UInt64Value Counter
        {
            get
            {
                return this._Counter;
            }
            set
            {
                this._Counter = value;
            }
        }
        
        public Messages.UnicodeStringValue Detail
        {
            get
            {
                return this._Detail;
            }
            set
            {
                this._Detail = value;
            }
        }
        
        public Messages.UnicodeStringValue Footer
        {
            get
            {
                return this._Footer;
            }
            set
            {
                this._Footer = value;
            }
        }
        
        public override byte Port
        {
            get
            {
                return Identifier;
            }
        }
        
        /// <summary>
        /// Always reports false, so the event is never treated as a default instance.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override string Label
        {
            get
            {
                return "RunProcessCompleted";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }
        }

        /// <summary>
        /// Order is value, counter, detail, footer; Read mirrors this exactly, so reorder both or
        /// neither.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _Value3.Write(writer);
                _Counter.Write(writer);
                _Detail.Write(writer);
                _Footer.Write(writer);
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
                Messages.TypeCodes.ReadInstance(reader, out _Value3);
                Messages.TypeCodes.ReadInstance(reader, out _Counter);
                Messages.TypeCodes.ReadInstance(reader, out _Detail);
                Messages.TypeCodes.ReadInstance(reader, out _Footer);
                // Kind becomes Loaded only after all four fields are read; any failure sets
                // Faulted and rethrows.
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
