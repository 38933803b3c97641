using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 34 has no body; no response class for it is defined among these
    /// messages.
    /// </summary>
    [Sequence]
    internal class GetSystemTimeRequest : ValueRecord<GetSystemTimeRequest>
    {
        #region Fields

        public const byte MessageId = 34;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetSystemTimeRequest()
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
        public override string Label { get { return "GetSystemTime"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor 2 here, while every other message in this set uses 3; keep it distinct when
        /// editing.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }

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
}
