using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x02.
    ///
    /// Includes the serialization and de-serialization methods
    /// of this command.
    /// </summary>
    [SequenceAttribute]
    internal class ReadOneWireCacheCommand : ValueRecord<ReadOneWireCacheCommand>
    {
        /// <summary>
        /// This shares 0x02 with the Close messages but sits at Level 0x18.
        /// </summary>
        public const byte OpCode = 0x02; // 0x02

        /// <summary>
        /// Constructor to create 'ReadOneWireCacheCommand' command
        /// </summary>
        public ReadOneWireCacheCommand()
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
                return "ReadOneWireCache";
            }
        }

        /// <summary>
        /// Gets the class of this command
        /// </summary>
        public override byte Level
        {
            get
            {
                // Level 0x18 groups this command with ClearOneWireCacheCommand.
                return 0x18;
            }
        }

        /// <summary>
        /// Gets the response length of this command
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                // The response length is 0, unlike the other cache command, which uses 3.
                return (UInt16Value)0;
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
            try
            {
                // The command has no payload, so nothing is read before it is marked Loaded.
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
