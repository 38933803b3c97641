using Brimeto.Types;
using Messages;
using System;

namespace Messages
{
    /// <summary>
    /// This is the command half of the register write exchange. WriteRegisterReply carries the same
    /// command code 1, level 51 and descriptor 3.
    /// </summary>
    [Sequence]
    internal class WriteRegisterCommand : ValueRecord<WriteRegisterCommand>
    {
        #region Member Variables
        /// <summary>
        /// The register selector goes on the wire as an enum and is written before the data pair.
        /// </summary>
        private TransferMode m_eRegister;
        private ScoreRangePair m_oData;

        public const byte CommandCode = 1;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public WriteRegisterCommand()
            : base()
        {
            // TransferMode.Idle and an empty pair are only the defaults of the parameterless
            // constructor.
            m_eRegister = TransferMode.Idle;
            m_oData = new ScoreRangePair();
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public WriteRegisterCommand(TransferMode Register, ScoreRangePair Data)
            : base()
        {
            m_eRegister = Register;
            // Data is not checked for null. A null value makes Write throw.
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
            // The command code is shared with WriteRegisterReply, so a reply is matched by this
            // value together with Level and Descriptor.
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
            get { return "WriteRegister"; }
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
            // The literal is cast to ushort first so the conversion to UInt16Value starts from an
            // unsigned 16-bit value.
            get { return (UInt16Value)3; }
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
                // The enum must come first because Read expects it before the pair.
                SerializableObject.WriteEnum<TransferMode>(m_eRegister, writer);
                m_oData.Write(writer);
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
                // This mirrors Write: the enum first, then the pair.
                m_eRegister = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out m_oData);

                // Kind is set only after both fields are read. A failure sets Faulted and
                // rethrows.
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
