using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 28 has no body; the session is not identified by a token here.
    /// </summary>
    [Sequence]
    internal class GetSessionInfoRequest : ValueRecord<GetSessionInfoRequest>
    {
        #region Fields

        /// <summary>
        /// Must match GetSessionInfoResponse.MessageId.
        /// </summary>
        public const byte MessageId = 28;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetSessionInfoRequest()
        {
        }

        #endregion
        #region CommonMessage Methods
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// Indicates the message ID
        /// </summary>
        public override byte Port { get { return MessageId; } }

        /// <summary>
        /// Indicates the message name
        /// </summary>
        public override string Label { get { return "GetSessionInfo"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor 3, the same as the other session messages.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
        }

        /// <summary>
        /// DeSerializes the message
        /// </summary>
        public override void Read(BinaryReader itsmsg, int size)
        {
            // Nothing is read, so Kind is always set to Loaded.
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 28; the whole body is a single PageGroup.
    /// </summary>
    [Mapping]
    internal class GetSessionInfoResponse : ReadableValue<GetSessionInfoResponse>
    {
        #region Fields
        private PageGroup m_oInfo;

        public const byte MessageId = 28;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetSessionInfoResponse()
        {
            // The default constructor gives a non-null empty PageGroup, so Write works before any
            // value is assigned.
            m_oInfo = new PageGroup();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetSessionInfoResponse(PageGroup Info)
        {
            m_oInfo = Info;
        }
        #endregion

        #region Public properties

        public PageGroup Info { get { return m_oInfo; } set { m_oInfo = value; } }

        #endregion
        #region CommonMessage Methods
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// Indicates the message ID
        /// </summary>
        public override byte Port { get { return MessageId; } }

        /// <summary>
        /// Indicates the message name
        /// </summary>
        public override string Label { get { return "GetSessionInfo"; } }

        public override byte Level { get { return 0xFF; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            try
            {
                // Serialize content
                m_oInfo.Write(itsmsg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DeSerializes the message
        /// </summary>
        public override void Read(BinaryReader itsmsg, int size)
        {
            try
            {
                // The size argument is ignored; the PageGroup reader decides how many bytes make
                // up the record.
                TypeCodes.ReadInto<PageGroup>(itsmsg, out m_oInfo);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted on failure before the exception is rethrown.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
