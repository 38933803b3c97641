using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 27; it sends only the token of the session to end.
    /// </summary>
    [Sequence]
    internal class TryTerminateSessionRequest : ValueRecord<TryTerminateSessionRequest>
    {
        #region Fields
        private UInt32Value m_oToken;

        /// <summary>
        /// Must match TryTerminateSessionResponse.MessageId.
        /// </summary>
        public const byte MessageId = 27;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TryTerminateSessionRequest()
        {
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TryTerminateSessionRequest(UInt32Value Token)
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
        public override string Label { get { return "TryTerminateSession"; } }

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
                // Kind becomes Faulted on failure and the exception is rethrown unchanged.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 27 carries no data.
    /// </summary>
    [Mapping]
    internal class TryTerminateSessionResponse : ReadableValue<TryTerminateSessionResponse>
    {
        #region Fields

        public const byte MessageId = 27;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TryTerminateSessionResponse()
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
        public override string Label { get { return "TryTerminateSession"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Level and Descriptor must stay equal to those of the request class.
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
            // No bytes are consumed; the message is always marked Loaded.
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
