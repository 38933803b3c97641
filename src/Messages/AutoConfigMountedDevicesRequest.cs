#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Request with no body on port 1; it shares Identifier, Label and Descriptor 2 with its
    /// response type.
    /// </summary>
    [Messages.SequenceAttribute()]
    internal class AutoConfigMountedDevicesRequest : Messages.ValueRecord<AutoConfigMountedDevicesRequest>
    {
        public const byte Identifier = 1;
        
        public AutoConfigMountedDevicesRequest()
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
        /// Writes nothing; the request is carried only by its port and descriptor.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                // With no fields to read, reading always succeeds and marks the instance Loaded.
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
