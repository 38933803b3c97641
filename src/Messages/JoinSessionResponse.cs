using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 26; it carries a primary and a secondary token.
    /// </summary>
    [Sequence]
    internal class JoinSessionRequest : ValueRecord<JoinSessionRequest>
    {
        #region Fields
        private UInt32Value m_oToken;
        private UInt32Value m_oSecondaryToken;

        /// <summary>
        /// Must match JoinSessionResponse.MessageId.
        /// </summary>
        public const byte MessageId = 26;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public JoinSessionRequest()
        {
            m_oToken = new UInt32Value();
            m_oSecondaryToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public JoinSessionRequest(UInt32Value Token, UInt32Value SecondaryToken)
        {
            m_oToken = Token;
            m_oSecondaryToken = SecondaryToken;
        }
        #endregion

        #region Public properties

        public UInt32Value Token { get { return m_oToken; } set { m_oToken = value; } }

        public UInt32Value SecondaryToken { get { return m_oSecondaryToken; } set { m_oSecondaryToken = value; } }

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
        public override string Label { get { return "JoinSession"; } }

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
                // SecondaryToken is written after Token; Read relies on this order, and swapping
                // the two would exchange their values on the wire.
                m_oSecondaryToken.Write(itsmsg);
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
                // The size argument is ignored; two UInt32Value fields are read in the same order
                // Write uses.
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oSecondaryToken);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind is set to Faulted before rethrowing, so a half-read request is not taken as
                // Loaded.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 26 has no payload.
    /// </summary>
    [Mapping]
    internal class JoinSessionResponse : ReadableValue<JoinSessionResponse>
    {
        #region Fields

        public const byte MessageId = 26;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public JoinSessionResponse()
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
        public override string Label { get { return "JoinSession"; } }

        public override byte Level { get { return 0xFF; } }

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
            // Nothing is read; Kind becomes Loaded regardless of the body size.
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
}
