using Brimeto.Types;
using Messages;
using System;

namespace Messages
{
    /// <summary>
    /// The debug command serializes two enums in order: the target, then the options.
    /// </summary>
    [Sequence]
    internal class DebugCommand : ValueRecord<DebugCommand>
    {
        #region Member Variables
        private TransferMode m_eTarget;
        private LogLevel m_eOptions;

        /// <summary>
        /// Code 3 pairs this command with DebugReply. Unlike the register commands, it uses
        /// descriptor 30.
        /// </summary>
        public const byte CommandCode = 3;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public DebugCommand()
            : base()
        {
            m_eTarget = TransferMode.Idle;
            // LogLevel.Debug is only the parameterless default.
            m_eOptions = LogLevel.Debug;
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public DebugCommand(TransferMode Target, LogLevel Options)
            : base()
        {
            m_eTarget = Target;
            m_eOptions = Options;

        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Target
        /// </summary>
        public TransferMode Target
        {
            get { return m_eTarget; }
            set { m_eTarget = value; }
        }
        /// <summary>
        /// Options
        /// </summary>
        public LogLevel Options
        {
            get { return m_eOptions; }
            set { m_eOptions = value; }
        }

        /// <summary>
        /// Command ID associated with this Command
        /// </summary>
        public override byte Port
        {
            get { return CommandCode; }
        }
        /// <summary>
        /// Whether or Not to pass along the EventID of this Command to the Module
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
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
            // This descriptor differs from the register commands' value of 3, so it must stay
            // equal to DebugReply's value of 30.
            get { return (UInt16Value)30; }
        }
        #endregion
        #region Hashcode, And Overloads
        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The target is written before the options, and Read relies on that order.
                SerializableObject.WriteEnum<TransferMode>(m_eTarget, writer);
                SerializableObject.WriteEnum<LogLevel>(m_eOptions, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deserializes from the given reader into this instance
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int NumBytes)
        {
            try
            {
                // Both enums are read in the order Write emits them.
                m_eTarget = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                m_eOptions = (LogLevel)SerializableObject.ReadEnum<LogLevel>(reader);

                // Kind is set only after both enums are read. A failure sets Faulted and rethrows.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
