#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Request with no body on port 2, paired with a response of the same Identifier and Label.
    /// </summary>
    [Messages.SequenceAttribute()]
    internal class CheckLockedOperatingSystemRequest : Messages.ValueRecord<CheckLockedOperatingSystemRequest>
    {
        public const byte Identifier = 2;
        
        public CheckLockedOperatingSystemRequest()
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
        /// Writes nothing; the port and descriptor alone identify the request.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                // With no payload, Read only marks the instance Loaded.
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
