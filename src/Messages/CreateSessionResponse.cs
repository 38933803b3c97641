using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 24; it shares its id, name, level and descriptor with
    /// CreateSessionResponse, so a change to any of them must be made in both classes.
    /// </summary>
    [Sequence]
    internal class CreateSessionRequest : ValueRecord<CreateSessionRequest>
    {
        #region Fields
        private AsciiStringValue m_oDescriptor4;
        private UInt32Value m_oToken;

        /// <summary>
        /// Wire id returned by Port; requests and responses are paired by this value, so it must
        /// stay equal to CreateSessionResponse.MessageId.
        /// </summary>
        public const byte MessageId = 24;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CreateSessionRequest()
        {
            m_oDescriptor4 = new AsciiStringValue();
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CreateSessionRequest(AsciiStringValue Descriptor4, UInt32Value Token)
        {
            m_oDescriptor4 = Descriptor4;
            m_oToken = Token;
        }
        #endregion

        #region Public properties

        public AsciiStringValue Descriptor4 { get { return m_oDescriptor4; } set { m_oDescriptor4 = value; } }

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
        public override string Label { get { return "CreateSession"; } }

        /// <summary>
        /// Level is a fixed constant for every message in this set.
        /// </summary>
        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor is 3 here, as for all messages in this set except GetSystemTimeRequest, which
        /// uses 2.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            // The catch only rethrows, so any exception from a field writer reaches the caller
            // unchanged, possibly after part of the message is already written.
            try
            {
                // Serialize content
                m_oDescriptor4.Write(itsmsg);
                // Field order on the wire is Descriptor4 then Token; Read must consume them in the
                // same order.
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
                // The size argument is ignored; the field readers decide how many bytes are taken.
                TypeCodes.ReadInto<AsciiStringValue>(itsmsg, out m_oDescriptor4);
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failed read marks the message Faulted before the exception propagates, so
                // callers can still inspect Kind.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 24; its only payload is the session token.
    /// </summary>
    [Mapping]
    internal class CreateSessionResponse : ReadableValue<CreateSessionResponse>
    {
        #region Fields
        private UInt32Value m_oToken;

        public const byte MessageId = 24;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CreateSessionResponse()
        {
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CreateSessionResponse(UInt32Value Token)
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
        public override string Label { get { return "CreateSession"; } }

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
                // Only the token is read, so the response body must hold exactly one UInt32Value.
                TypeCodes.ReadInto<UInt32Value>(itsmsg, out m_oToken);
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
