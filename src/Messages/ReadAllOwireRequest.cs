#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Request with no body on port 4; note Descriptor is 20 here, unlike the 2 used by ports 1 to
    /// 3.
    /// </summary>
    [Messages.SequenceAttribute()]
    internal class ReadAllOwireRequest : Messages.ValueRecord<ReadAllOwireRequest>
    {
        public const byte Identifier = 4;
        
        public ReadAllOwireRequest()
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
        /// Writes nothing; only the port and descriptor go out.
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
