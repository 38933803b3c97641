using Brimeto.Types;
using Messages;
using System;

namespace Messages
{
    /// <summary>
    /// This command has a single boolean payload, with command code 5 and descriptor 2.
    /// </summary>
    [Sequence]
    internal class SetIgnoreCapabilitiesCommand : ValueRecord<SetIgnoreCapabilitiesCommand>
    {
        #region Member Variables
        private BoolValue m_fCapabilities;

        public const byte CommandCode = 5;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public SetIgnoreCapabilitiesCommand()
            : base()
        {
            // The parameterless default is false.
            m_fCapabilities = new BoolValue(false);
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public SetIgnoreCapabilitiesCommand(BoolValue Capabilities)
            : base()
        {
            // The argument is stored without a null check, so a null value throws in Write.
            m_fCapabilities = Capabilities;

        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Capabilities
        /// </summary>
        public BoolValue Capabilities
        {
            get { return m_fCapabilities; }
            set { m_fCapabilities = value; }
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
            get { return "SetIgnoreCapabilities"; }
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
            // This uses descriptor 2, which differs from the other commands at level 51.
            get { return (UInt16Value)2; }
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
                // The boolean is the entire payload.
                m_fCapabilities.Write(writer);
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
                // Kind is set to Loaded only after the boolean is read. A failure sets Faulted and
                // rethrows.
                TypeCodes.ReadInstance(reader, out m_fCapabilities);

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
