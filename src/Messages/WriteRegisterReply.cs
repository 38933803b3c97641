using Messages;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// This reply has no payload. It keeps the command code, level and descriptor that match
    /// WriteRegisterCommand.
    /// </summary>
    [Mapping]
    internal class WriteRegisterReply : ReadableValue<WriteRegisterReply>
    {
        /// <summary>
        /// This is equal to WriteRegisterCommand.CommandCode.
        /// </summary>
        public const byte CommandCode = 1;

        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public WriteRegisterReply()
            : base()
        {
        }

        #endregion

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Name associated with this Command
        /// </summary>
        public override string Label
        {
            get { return "WriteRegister"; }
        }
        /// <summary>
        /// Command ID associated with this Command
        /// </summary>
        public override byte Port
        {
            get { return CommandCode; }
        }
        /// <summary>
        /// Subsystem ID associated with this Command
        /// </summary>
        public override byte Level
        {
            get { return 51; }
        }
        /// <summary>
        /// Target associated with this Command
        /// </summary>
        public override UInt16Value Descriptor
        {
            // This is the same descriptor, 3, that the command uses.
            get { return (UInt16Value)3; }
        }

        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }
        /// <summary>
        /// Deserializes from the given reader into this instance
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int NumBytes)
        {
            // No bytes are consumed and NumBytes is not checked, so any read marks the reply
            // Loaded.
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
