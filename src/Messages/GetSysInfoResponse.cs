using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Reply to GetSysInfoRequest, matched on OpCode 3 with Level 32 and Descriptor 2.
    /// </summary>
    [Mapping]
    internal class GetSysInfoResponse : ReadableValue<GetSysInfoResponse>
    {
        #region Members
        /// <summary>
        /// A single 32-bit value carries the whole system information reply.
        /// </summary>
        private UInt32Value sysinfo;
        public const byte OpCode = 3;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetSysInfoResponse()
        {
            // Default instance holds a new value so Write never meets a null field.
            this.sysinfo = new UInt32Value();
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="cs">system information</param>
        public GetSysInfoResponse(UInt32Value cs)
        {
            // Keeps the caller's value instance as given.
            this.sysinfo = cs;
        }
        #endregion

        #region Public_Properties
        /// <summary>
        /// Specifies the system information
        /// </summary>
        public UInt32Value SysInfo
        {
            get { return sysinfo; }
            set { sysinfo = value; }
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
                return "GetSysInfo";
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
        {
            try
            {
                sysinfo.Write(writer);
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
                // Reads exactly one 32-bit value; size is not used to check the length.
                TypeCodes.ReadInstance<UInt32Value>(reader, out sysinfo);
                // Kind becomes Loaded only after the value has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is recorded before the exception goes back to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
