/*
 * Builds the OpenCommand request from two 32-bit values followed by an embedded DeviceConfig2,
 * under OpCode 1, Level 251 and Descriptor 3. Write serializes header, body and config in that
 * order, and Read restores them in the same order. Read takes config as a whole DeviceConfig2
 * through TypeCodes. Kind ends as Loaded when all three reads succeed, or as Faulted when any of
 * them throws. OpenCommandResponse shares the same OpCode, Label, Level and Descriptor.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class OpenCommandRequest : ValueRecord<OpenCommandRequest>
    {
        #region Members
        private UInt32Value header;
        private UInt32Value body;
        private DeviceConfig2 config;
        public const byte OpCode = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public OpenCommandRequest()
        {
            this.header = new UInt32Value();
            this.body = new UInt32Value();
            // A default request carries an empty DeviceConfig2, so Write can serialize config
            // without the caller supplying one.
            this.config = new DeviceConfig2();

        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="header">header value</param>
        /// <param name="body">body value</param>
        /// <param name="config">configuration</param>
        public OpenCommandRequest(UInt32Value header, UInt32Value body, DeviceConfig2 config)
        {
            this.header = header;
            this.body = body;
            this.config = config;
        }
        #endregion

        #region Public_Properties
        public UInt32Value Header
        {
            get { return header; }
            set { header = value; }
        }

        public UInt32Value Body
        {
            get { return body; }
            set { body = value; }
        }

        public DeviceConfig2 Config
        {
            get { return config; }
            set { config = value; }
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
                // Descriptor is 3 here, while the GetTemperatures, GetAdValues and GetSysInfo
                // messages return 2. The matching OpenCommandResponse also returns 3.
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
                header.Write(writer);
                body.Write(writer);
                // The nested config writes its own three fields (session, config, error) after
                // body, so the stream holds five values in total for this request.
                config.Write(writer);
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
                TypeCodes.ReadInstance<UInt32Value>(reader, out header);
                TypeCodes.ReadInstance<UInt32Value>(reader, out body);
                TypeCodes.ReadInstance<DeviceConfig2>(reader, out config);
                // If the nested config read fails, header and body already hold the newly read
                // values while Kind is set to Faulted.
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
