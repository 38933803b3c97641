/*
 * Carries a single 32-bit payload as the answer to OpenCommandRequest, sharing its OpCode 1,
 * Label, Level 251 and Descriptor 3. Write emits only the payload and Read reads it back, setting
 * Kind to Loaded on success or Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class OpenCommandResponse : ReadableValue<OpenCommandResponse>
    {
        #region Members
        private UInt32Value payload;
        public const byte OpCode = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public OpenCommandResponse()
        {
            // Starts with an empty value, so Write on a default response still has a payload to
            // emit.
            this.payload = new UInt32Value();
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="payload">response value</param>
        public OpenCommandResponse(UInt32Value payload)
        {
            this.payload = payload;
        }
        #endregion

        #region Public_Properties
        public UInt32Value Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Identifer applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get
            {
                return "OpenCommand";
            }
        }

        public override byte Level
        {
            get { return 251; }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                // Matches the 3 returned by OpenCommandRequest, while the GetTemperatures,
                // GetAdValues and GetSysInfo messages return 2.
                return (UInt16Value)3;
            }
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
                // The payload is the whole body, so a reader on the other side consumes exactly
                // one UInt32Value.
                payload.Write(writer);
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
                // The out call assigns the field from the stream. Kind becomes Loaded only if that
                // read returns normally.
                TypeCodes.ReadInstance<UInt32Value>(reader, out payload);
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
