#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Reply on port 2 carrying a single boolean status.
    /// </summary>
    [Messages.MappingAttribute()]
    internal class CheckLockedOperatingSystemResponse : Messages.ReadableValue<CheckLockedOperatingSystemResponse>
    {
        private Messages.BoolValue _Status;
        public const byte Identifier = 2;
        
        public CheckLockedOperatingSystemResponse()
        {
            // Starts with an empty BoolValue rather than null so a default reply can still be
            // written.
            _Status = new Messages.BoolValue();
        }
        
        /// <summary>
        /// Status is stored as given; a null fails in Write.
        /// </summary>
        public CheckLockedOperatingSystemResponse(Messages.BoolValue status)
        {
            _Status = status;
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
                return "CheckLockedOperatingSystem";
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
                return (Messages.UInt16Value)2;
            }
        }

        /// <summary>
        /// The single status value is the whole body, read back by ReadInstance in Read.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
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
                Messages.TypeCodes.ReadInstance(reader, out _Status);
                // Loaded is set only after the status is read; a failure sets Faulted and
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
