using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Error report that carries the payload, unlike SimCapabilityErrorNotice which shares OpCode 4
    /// and Descriptor 0 but has an empty body.
    /// </summary>
    [Sequence]
    internal class SimCapabilityErrorReport : ValueRecord<SimCapabilityErrorReport>
    {
        #region Members
        /// <summary>
        /// Starts with a default value so Write works before an error is assigned.
        /// </summary>
        private UInt16Value error = new UInt16Value();
        public const byte OpCode = 4;
        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SimCapabilityErrorReport()
        {
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="error">error value</param>
        public SimCapabilityErrorReport(UInt16Value error)
        {
            // Stores the caller's value instance without copying it.
            this.error = error;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Specifies the error value.
        /// </summary>
        public UInt16Value Error
        {
            get { return error; }
            set { error = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Identifier applicable to this message (returns OpCode).
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get
            {
                return "SimCapabilityError";
            }
        }

        public override byte Level
        {
            get { return 32; }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // Descriptor 0 here, unlike the 2 of the other Level 32 messages; it must match
                // SimCapabilityErrorNotice.
                return (UInt16Value)0;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                error.Write(writer);
            }
            catch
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
                // Reads a single 16-bit error value; size is not checked against it.
                TypeCodes.ReadInstance<UInt16Value>(reader, out error);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is set before rethrowing so a failed read shows in Kind.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion Public Methods
    }
}
