using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 25; it carries only the session token.
    /// </summary>
    [Sequence]
    internal class ResumeSessionRequest : ValueRecord<ResumeSessionRequest>
    {
        #region Fields
        private UInt32Value m_oToken;

        /// <summary>
        /// Must match ResumeSessionResponse.MessageId so the reply pairs with this request.
        /// </summary>
        public const byte MessageId = 25;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ResumeSessionRequest()
        {
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ResumeSessionRequest(UInt32Value Token)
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
        public override string Label { get { return "ResumeSession"; } }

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
                // The size argument is ignored; exactly one UInt32Value is read.
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted on any read failure before the exception is rethrown.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 25 has no payload; only its arrival matters.
    /// </summary>
    [Mapping]
    internal class ResumeSessionResponse : ReadableValue<ResumeSessionResponse>
    {
        #region Fields

        public const byte MessageId = 25;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ResumeSessionResponse()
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
        public override string Label { get { return "ResumeSession"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor and Level must stay equal to those of ResumeSessionRequest.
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
            // Nothing is read from the stream, so a non-empty body is left unconsumed and the
            // message is still marked Loaded.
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
