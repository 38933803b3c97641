using Brimeto.Types;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region Object Type
    /// <summary>
    /// A type used in XNP commands
    /// </summary>
    [Mapping]
    internal class ReadRegisterReply : ReadableValue<ReadRegisterReply>
    {
        #region Member Variables
        /// <summary>
        /// The reply carries only the data pair, not the register selector, so the caller must know
        /// which register was requested.
        /// </summary>
        private ScoreRangePair m_oData;

        /// <summary>
        /// This is equal to ReadRegisterCommand.CommandCode.
        /// </summary>
        public const byte CommandCode = 2;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public ReadRegisterReply()
            : base()
        {
            m_oData = new ScoreRangePair();
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public ReadRegisterReply(ScoreRangePair Data)
            : base()
        {
            // The argument is stored without a null check, so a null value throws in Write.
            m_oData = Data;
        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Data
        /// </summary>
        public ScoreRangePair Data
        {
            get { return m_oData; }
            set { m_oData = value; }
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
        /// Command ID associated with this Command
        /// </summary>
        public override byte Port
        {
            get { return CommandCode; }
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
                // The single pair is the entire payload.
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
                // On failure Kind becomes Faulted and the exception is rethrown.
                TypeCodes.ReadInstance(reader, out m_oData);
                Kind = PacketKind.Loaded;
            }
            catch(Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

    }
    #endregion
}
