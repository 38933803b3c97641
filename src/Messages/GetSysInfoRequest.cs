using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Empty-body request; OpCode 3, Level 32 and Descriptor 2 must stay equal to
    /// GetSysInfoResponse.
    /// </summary>
    [Sequence]
    internal class GetSysInfoRequest : ValueRecord<GetSysInfoRequest>
    {
        public const byte OpCode = 3;

        /// <summary>
        /// No fields, so the default constructor has nothing to set.
        /// </summary>
        public GetSysInfoRequest()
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
                // No bytes are consumed and size is ignored; the request counts as loaded at once.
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
