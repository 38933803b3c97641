using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Empty-body request; OpCode 2, Level 32 and Descriptor 2 must stay equal to
    /// GetAdValuesResponse.
    /// </summary>
    [Sequence]
    internal class GetAdValuesRequest : ValueRecord<GetAdValuesRequest>
    {
        public const byte OpCode = 2;

        /// <summary>
        /// No fields to set, so nothing is initialised here.
        /// </summary>
        public GetAdValuesRequest()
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
                return "GetAdValues";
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
                // Reads no bytes and ignores size; the message is loaded as soon as it is
                // received.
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
