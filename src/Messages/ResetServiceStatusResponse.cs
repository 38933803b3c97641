#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Reply on port 3 with no fields; arrival alone carries the result.
    /// </summary>
    [Messages.MappingAttribute()]
    internal class ResetServiceStatusResponse : Messages.ReadableValue<ResetServiceStatusResponse>
    {
        public const byte Identifier = 3;
        
        public ResetServiceStatusResponse()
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
        /// Writes nothing, to match Read, which consumes no bytes.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                // Nothing is read from the stream; the instance is marked Loaded.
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
