using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x01.
    ///
    /// Includes the serialization and de-serialization methods
    /// of this command.
    /// </summary>
    [SequenceAttribute]
    internal class ClearOneWireCacheCommand : ValueRecord<ClearOneWireCacheCommand>
    {
        /// <summary>
        /// This shares 0x01 with the Open messages but sits at Level 0x18, not 0x17.
        /// </summary>
        public const byte OpCode = 0x01; // 0x01

        /// <summary>
        /// Constructor to create 'ClearOneWireCacheCommand' command
        /// </summary>
        public ClearOneWireCacheCommand()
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
                return "ClearOneWireCache";
            }
        }

        /// <summary>
        /// Gets the class of this command
        /// </summary>
        public override byte Level
        {
            get
            {
                // Level 0x18 groups the one-wire cache commands apart from the 0x17 scanner
                // commands.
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
                // The expected response length is 3, unlike the Open and Close messages, which use
                // 2.
                return (UInt16Value)3;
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
