using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 33; its whole body is a DataPairRecord holding the time to set.
    /// </summary>
    [Sequence]
    internal class SetSystemTimeRequest : ValueRecord<SetSystemTimeRequest>
    {
        #region Fields
        private DataPairRecord m_oTime;

        /// <summary>
        /// Must match SetSystemTimeResponse.MessageId.
        /// </summary>
        public const byte MessageId = 33;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetSystemTimeRequest()
        {
            // The default time is a new DataPairRecord, so Write works before Time is assigned.
            m_oTime = new DataPairRecord();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SetSystemTimeRequest(DataPairRecord Time)
        {
            m_oTime = Time;
        }
        #endregion

        #region Public properties

        public DataPairRecord Time { get { return m_oTime; } set { m_oTime = value; } }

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
        public override string Label { get { return "SetSystemTime"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor 3, unlike GetSystemTimeRequest, which uses 2.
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
                m_oTime.Write(itsmsg);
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
                // The size argument is ignored; the record reader decides how many bytes it takes.
                TypeCodes.ReadInto<DataPairRecord>(itsmsg, out m_oTime);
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

    /// <summary>
    /// Response to message 33 carries no data.
    /// </summary>
    [Mapping]
    internal class SetSystemTimeResponse : ReadableValue<SetSystemTimeResponse>
    {
        #region Fields

        public const byte MessageId = 33;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetSystemTimeResponse()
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
        public override string Label { get { return "SetSystemTime"; } }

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
            // Nothing is read from the stream; Kind is always set to Loaded.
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
