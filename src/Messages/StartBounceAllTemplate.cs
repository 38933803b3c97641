/*
 * Holds no data and pairs by name and code with StartBounceAllMessage, but derives from
 * ReadableValue and carries the Mapping attribute. It shares that class's MessageCode, Label,
 * Level and Descriptor. Write emits nothing, and Read consumes nothing and only sets Kind to
 * Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StartBounceAllTemplate

    [Mapping]
    internal class StartBounceAllTemplate : ReadableValue<StartBounceAllTemplate>
    {
        #region Fields

        /// <summary>
        /// Equal to StartBounceAllMessage.MessageCode, so Port returns the same value for both.
        /// </summary>
        public const byte MessageCode = 3;

        #endregion
        #region Constructors

        public StartBounceAllTemplate()
        {
            
        }
        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "StartBounceAll"; } }

        public override Byte Level { get { return 26; } }

        /// <summary>
        /// A zero UInt16Value, created fresh on each call, as in the matching message.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // No bytes are read. Success changes only Kind.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
