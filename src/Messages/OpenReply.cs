using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x01.
    ///
    /// Includes the serialization and de-serialization methods
    /// of this command.
    /// </summary>
    [MappingAttribute]
    internal class OpenReply : ReadableValue<OpenReply>
    {
        /// <summary>
        /// This shares 0x01 with OpenCommand; the reply carries no fields.
        /// </summary>
        public const byte OpCode = 0x01; // 0x01

        /// <summary>
        /// Constructor to create 'OpenReply' command
        /// </summary>
        public OpenReply()
        {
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
                // This must match OpCode and OpenCommand's Port so the reply pairs with its
                // command.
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
                // This must agree with OpenCommand's Descriptor of 2.
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// De-serializes an instance of this command
        /// from the provided BinaryReader.  The packet length is also provided for
        /// any sort of bounds checking which may be required.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            // Nothing is consumed from the reader; the reply is marked Loaded without reading any
            // payload.
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Setting Kind cannot normally throw, so this path only keeps the shape of the
                // other messages.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
