using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x01.
    ///
    /// Includes the getter and setter methods for the parameters of this
    /// command, and its serialization and de-serialization methods.
    /// </summary>
    [SequenceAttribute]
    internal class OpenCommand : ValueRecord<OpenCommand>
    {
        /// <summary>
        /// The wire order is header, then channel; Write and Read must agree on it.
        /// </summary>
        private ByteValue header;
        private UInt16Value channel;

        /// <summary>
        /// OpenReply and ClearOneWireCacheCommand use the same 0x01; the codes are told apart by
        /// Level and by class.
        /// </summary>
        public const byte OpCode = 0x01; // 0x01

        /// <summary>
        /// Constructor to create 'OpenCommand' command
        /// </summary>
        public OpenCommand()
        {
            // Both fields start non-null, so Write on a new instance does not throw.
            header = new ByteValue();
            channel = new UInt16Value();
        }

        /// <summary>
        /// Constructor to create 'OpenCommand' command
        /// </summary>
        public OpenCommand(ByteValue header, UInt16Value channel)
        {
            this.header = header;
            this.channel = channel;
        }

        /// <summary>
        /// Get/Set Method for the header parameter
        /// </summary>
        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        /// <summary>
        /// Get/Set Method for the channel parameter
        /// </summary>
        public UInt16Value Channel
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }

        /// <summary>
        /// Gets the flag of this command
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the sub-command ID of this command
        /// </summary>
        public override byte Port
        {
            get
            {
                // This must match OpCode.
                return OpCode;
            }
        }

        /// <summary>
        /// Gets the name of this command
        /// </summary>
        public override string Label
        {
            get
            {
                return "Open";
            }
        }

        /// <summary>
        /// Gets the class of this command
        /// </summary>
        public override byte Level
        {
            get
            {
                return 0x17;
            }
        }

        /// <summary>
        /// Gets the response length of this command
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                // The expected response length is 2, the same value used by OpenReply.
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The header is written first, then the channel.
            try
            {
                // header parameter serialization
                this.header.Write(writer);
                // channel parameter serialization
                this.channel.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// De-serializes an instance of this command
        /// from the provided BinaryReader.  The packet length is also provided for
        /// any sort of bounds checking which may be required.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            // The fields are read in the same order as Write.
            try
            {
                // header parameter de-serialization
                TypeCodes.ReadInto(reader, out this.header);
                // channel parameter de-serialization
                TypeCodes.ReadInto(reader, out this.channel);
                // Kind becomes Loaded only after both fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Kind is marked Faulted before rethrowing, so a partial read is not mistaken for
                // a loaded one.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
