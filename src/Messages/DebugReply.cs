using Messages;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// This is an empty reply that pairs with DebugCommand through code 3, level 51 and descriptor
    /// 30.
    /// </summary>
    [Mapping]
    internal class DebugReply : ReadableValue<DebugReply>
    {
        public const byte CommandCode = 3;

        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public DebugReply()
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
            get { return "Debug"; }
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
            // This must stay equal to DebugCommand.Descriptor.
            get { return (UInt16Value)30; }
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
            // Nothing is read from the stream, so every call ends Loaded.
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
