#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Request with no body on port 3, paired with the response of the same Identifier and Label.
    /// </summary>
    [Messages.SequenceAttribute()]
    internal class ResetServiceStatusRequest : Messages.ValueRecord<ResetServiceStatusRequest>
    {
        public const byte Identifier = 3;
        
        public ResetServiceStatusRequest()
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
                return "ResetServiceStatus";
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
        /// Writes nothing; the port and descriptor carry the request.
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
