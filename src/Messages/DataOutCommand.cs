using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x66.
    ///
    /// Includes the getter and setter methods for the parameters of this
    /// command, and its serialization and de-serialization methods.
    /// </summary>
    [ElementAttribute]
    internal class DataOutCommand : ValueKindTwo<DataOutCommand>
    {
        /// <summary>
        /// The field order header, channel, trailer is the wire order; Write and Read must keep it
        /// identical.
        /// </summary>
        private ByteValue header;
        private UInt16Value channel;
        private BlobValue trailer;

        /// <summary>
        /// This must equal the value returned by Port.
        /// </summary>
        public const byte CommandCode = 0x66; // 0x66

        /// <summary>
        /// Constructor to create 'DataOutCommand' command
        /// </summary>
        public DataOutCommand()
        {
            // Every field starts non-null, so Write on a new instance does not throw on a missing
            // field.
            header = new ByteValue();
            channel = new UInt16Value();
            trailer = new BlobValue();
        }

        /// <summary>
        /// Constructor to create 'DataOutCommand' command
        /// </summary>
        public DataOutCommand(ByteValue header, UInt16Value channel, BlobValue trailer)
        {
            this.header = header;
            this.channel = channel;
            this.trailer = trailer;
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
        /// Get/Set Method for the trailer parameter
        /// </summary>
        public BlobValue Trailer
        {
            get
            {
                return this.trailer;
            }
            set
            {
                this.trailer = value;
            }
        }

        /// <summary>
        /// Gets the sub-command ID of this command
        /// </summary>
        public override byte Port
        {
            get
            {
                return CommandCode;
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
        /// Gets the name of this command
        /// </summary>
        public override string Label
        {
            get
            {
                return "DataOut";
            }
        }

        /// <summary>
        /// Gets the class of this command
        /// </summary>
        public override byte Level
        {
            get
            {
                // Level 0x17 groups this command with DataIn, Open and Close.
                return 0x17;
            }
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The layout is the same as DataInCommand; only the codes and label differ.
            try
            {
                // header parameter serialization
                this.header.Write(writer);
                // channel parameter serialization
                this.channel.Write(writer);
                // trailer parameter serialization
                this.trailer.Write(writer);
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
            // The fields are read in the same order Write emits them; reordering either method
            // breaks round-tripping.
            try
            {
                // header parameter de-serialization
                TypeCodes.ReadInto(reader, out this.header);
                // channel parameter de-serialization
                TypeCodes.ReadInto(reader, out this.channel);
                // trailer parameter de-serialization
                TypeCodes.ReadInto(reader, out this.trailer);
                // Kind becomes Loaded only after all three fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // If any field fails, Kind is marked Faulted, and fields already read keep their
                // new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
