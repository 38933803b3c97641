using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x02.
    ///
    /// Includes the getter and setter methods for the parameters of this
    /// command, and its serialization and de-serialization methods.
    /// </summary>
    [SequenceAttribute]
    internal class CloseCommand : ValueRecord<CloseCommand>
    {
        /// <summary>
        /// The header is the only field this command writes.
        /// </summary>
        private ByteValue header;

        /// <summary>
        /// This shares 0x02 with CloseReply and ReadOneWireCacheCommand.
        /// </summary>
        public const byte OpCode = 0x02; // 0x02

        /// <summary>
        /// Constructor to create 'CloseCommand' command
        /// </summary>
        public CloseCommand()
        {
            // The header starts non-null, so Write on a new instance does not throw.
            header = new ByteValue();
        }

        /// <summary>
        /// Constructor to create 'CloseCommand' command
        /// </summary>
        public CloseCommand(ByteValue header)
        {
            this.header = header;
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
                return "Close";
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
                // The expected response length is 2, the same value used by CloseReply.
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // header parameter serialization
                this.header.Write(writer);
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
            try
            {
                // header parameter de-serialization
                TypeCodes.ReadInto(reader, out this.header);
                // Kind becomes Loaded only after the header has been read.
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
