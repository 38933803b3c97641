using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Completion event on Level 251 with OpCode 1; it shares OpCode 1 with OpenCommand and differs
    /// in its base type.
    /// </summary>
    [Value]
    internal class IssueCompleteMessage : ValueKindOne<IssueCompleteMessage>
    {
        #region Members

        private UInt32Value details;
        public const byte OpCode = 1;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public IssueCompleteMessage()
        {
            // Starts with a default value so Write works before a Read.
            this.details = new UInt32Value();
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="ic">info on result message</param>
        public IssueCompleteMessage(UInt32Value ic)
        {
            // Keeps the caller's value instance as given.
            this.details = ic;
        }
        #endregion

        #region Public_Properties
        /// <summary>
        /// Specifies the issue complete details
        /// </summary>
        public UInt32Value Details
        {
            get { return details; }
            set { details = value; }
        }

        /// <summary>
        /// Identifer applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label
        {
            get
            {
                return "IssueComplete";
            }
        }

        public override byte Level
        {
            get { return 251; }
        }
        #endregion

        #region Public_Methods
        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                details.Write(writer);

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                // Reads a single 32-bit value; size is not checked against it.
                TypeCodes.ReadInstance<UInt32Value>(reader, out details);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is recorded before rethrowing so a failed read shows in Kind.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
