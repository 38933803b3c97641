using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request with an empty body; only its OpCode, Level and Descriptor identify it, and they must
    /// stay equal to those of GetTemperaturesResponse.
    /// </summary>
    [Sequence]
    internal class GetTemperaturesRequest : ValueRecord<GetTemperaturesRequest>
    {
        public const byte OpCode = 1;

        /// <summary>
        /// Carries no fields, so the default constructor is all that is needed.
        /// </summary>
        public GetTemperaturesRequest()
        {
        }

        #region Public_Properties
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Identifical value applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        { get { return OpCode; } }

        public override string Label
        {
            get
            {
                return "GetTemperatures";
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
                return (UInt16Value)2;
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
                // No payload bytes are consumed; size is ignored and the message counts as loaded
                // at once.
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
