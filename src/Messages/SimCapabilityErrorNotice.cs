using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Empty-body counterpart of SimCapabilityErrorReport, sharing OpCode 4, Level 32 and
    /// Descriptor 0.
    /// </summary>
    [Mapping]
    internal class SimCapabilityErrorNotice : ReadableValue<SimCapabilityErrorNotice>
    {
        public const byte OpCode = 4;

        /// <summary>
        /// No fields, so nothing is set here.
        /// </summary>
        public SimCapabilityErrorNotice()
        {
        }

        #region Public_Properties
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
                return (UInt16Value)0;
            }
        }
        #endregion

        #region Public_Methods

        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        { }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                // Reads nothing; the report with the error code is SimCapabilityErrorReport.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
