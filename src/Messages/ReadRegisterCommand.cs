using Brimeto.Types;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// This has the same layout as WriteRegisterCommand, an enum followed by a pair, but uses
    /// command code 2.
    /// </summary>
    [Sequence]
    internal class ReadRegisterCommand : ValueRecord<ReadRegisterCommand>
    {
        #region Member Variables
        private TransferMode m_eRegister;
        private ScoreRangePair m_oData;

        /// <summary>
        /// Code 2 pairs this command with ReadRegisterReply.
        /// </summary>
        public const byte CommandCode = 2;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public ReadRegisterCommand()
            : base()
        {
            // These are the same defaults as the write command, and they are replaced entirely by
            // Read.
            m_eRegister = TransferMode.Idle;
            m_oData = new ScoreRangePair();
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public ReadRegisterCommand(TransferMode Register, ScoreRangePair Data)
            : base()
        {
            m_eRegister = Register;
            m_oData = Data;
        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Register
        /// </summary>
        public TransferMode Register
        {
            get { return m_eRegister; }
            set { m_eRegister = value; }
        }
        /// <summary>
        /// Data
        /// </summary>
        public ScoreRangePair Data
        {
            get { return m_oData; }
            set { m_oData = value; }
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
            get { return "ReadRegister"; }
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
            get { return (UInt16Value)3; }
        }

        #endregion

        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The enum is written before the pair, which is the order Read expects.
                SerializableObject.WriteEnum<TransferMode>(m_eRegister, writer);
                m_oData.Write(writer);
            }
            catch(Exception)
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
                // The register enum must be read before the pair to match Write.
                m_eRegister = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out m_oData);
                // Kind is set to Loaded only after both fields are read without an exception.
                Kind = PacketKind.Loaded;
            }
            catch(Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

    }
}
