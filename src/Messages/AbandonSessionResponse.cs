using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 29; it sends the token of the session to abandon.
    /// </summary>
    [Sequence]
    internal class AbandonSessionRequest : ValueRecord<AbandonSessionRequest>
    {
        #region Fields
        private UInt32Value m_oToken;

        /// <summary>
        /// Must match AbandonSessionResponse.MessageId.
        /// </summary>
        public const byte MessageId = 29;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AbandonSessionRequest()
        {
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AbandonSessionRequest(UInt32Value Token)
        {
            m_oToken = Token;
        }
        #endregion

        #region Public properties

        public UInt32Value Token { get { return m_oToken; } set { m_oToken = value; } }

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
        public override string Label { get { return "AbandonSession"; } }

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
            try
            {
                // Serialize content
                m_oToken.Write(itsmsg);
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
                // The size argument is ignored; one UInt32Value is read.
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted on failure and the exception is rethrown.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 29 also returns a token, unlike the empty replies to resume, join and
    /// terminate.
    /// </summary>
    [Mapping]
    internal class AbandonSessionResponse : ReadableValue<AbandonSessionResponse>
    {
        #region Fields
        private UInt32Value m_oToken;

        public const byte MessageId = 29;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AbandonSessionResponse()
        {
            // The default token is a new UInt32Value, so Write can run before any value is read.
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AbandonSessionResponse(UInt32Value Token)
        {
            m_oToken = Token;
        }
        #endregion

        #region Public properties

        public UInt32Value Token { get { return m_oToken; } set { m_oToken = value; } }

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
        public override string Label { get { return "AbandonSession"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor and Level must stay equal to those of AbandonSessionRequest.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            try
            {
                // Serialize content
                m_oToken.Write(itsmsg);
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
                // The size argument is ignored; one UInt32Value is read.
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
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
