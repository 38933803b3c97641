using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 31; it asks for a code for the given AccessLevel.
    /// </summary>
    [Sequence]
    internal class GetUnlockAccessCodeRequest : ValueRecord<GetUnlockAccessCodeRequest>
    {
        #region Fields
        private AccessLevel m_oAccessCode;

        /// <summary>
        /// Id 31 follows 29 directly; it must match GetUnlockAccessCodeResponse.MessageId.
        /// </summary>
        public const byte MessageId = 31;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetUnlockAccessCodeRequest()
        {
            // The default level is AccessLevel.Locked, which is what gets sent if the caller sets
            // nothing.
            m_oAccessCode = AccessLevel.Locked;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetUnlockAccessCodeRequest(AccessLevel AccessCode)
        {
            m_oAccessCode = AccessCode;
        }
        #endregion

        #region Public properties

        public AccessLevel AccessCode { get { return m_oAccessCode; } set { m_oAccessCode = value; } }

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
        public override string Label { get { return "GetUnlockAccessCode"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor 3, the same as the other session messages.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)(ushort)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            // AccessLevel is an enum and is written through SerializableObject.WriteObject rather
            // than a value Write method.
            try
            {
                // Serialize content
                SerializableObject.WriteObject<AccessLevel>(m_oAccessCode, itsmsg);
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
                // ReadObject returns an object, so the result is cast back to AccessLevel; the
                // cast throws if the stored type differs, and the catch then marks Kind Faulted.
                m_oAccessCode = (AccessLevel)SerializableObject.ReadObject<AccessLevel>(itsmsg);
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
    /// Response to message 31; the returned code is carried as a UInt32Value named Token.
    /// </summary>
    [Mapping]
    internal class GetUnlockAccessCodeResponse : ReadableValue<GetUnlockAccessCodeResponse>
    {
        #region Fields
        private UInt32Value m_oToken;

        public const byte MessageId = 31;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetUnlockAccessCodeResponse()
        {
            // The default code is a new UInt32Value, so Write works before any value is read.
            m_oToken = new UInt32Value();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetUnlockAccessCodeResponse(UInt32Value Token)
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
        public override string Label { get { return "GetUnlockAccessCode"; } }

        public override byte Level { get { return 0xFF; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)(ushort)3; } }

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
