#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Reply to the request on port 1; it carries no fields, so only its arrival matters.
    /// </summary>
    [Messages.MappingAttribute()]
    internal class AutoConfigMountedDevicesResponse : Messages.ReadableValue<AutoConfigMountedDevicesResponse>
    {
        public const byte Identifier = 1;
        
        public AutoConfigMountedDevicesResponse()
        {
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
                return "AutoConfigMountedDevices";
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
        /// Writes nothing, to match the empty Read below.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                // Nothing is read from the stream; the instance is simply marked Loaded.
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
