/*
 * Holds no data and mirrors TimeSyncTestMessage's code, Label, Level and Descriptor, but derives
 * from ReadableValue and carries the Mapping attribute. Write emits nothing, and Read consumes
 * nothing and marks Kind as Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region TimeSyncTestTemplate

    [Mapping]
    internal class TimeSyncTestTemplate : ReadableValue<TimeSyncTestTemplate>
    {
        #region Fields

        /// <summary>
        /// Equal to TimeSyncTestMessage.MessageCode, so both report Port 5.
        /// </summary>
        public const byte MessageCode = 5;

        #endregion
        #region Constructors

        public TimeSyncTestTemplate()
        {
        }
        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "TimeSyncTest"; } }

        public override Byte Level { get { return 26; } }

        /// <summary>
        /// A zero UInt16Value, converted from 0 on every call.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // No bytes are read. Only Kind changes on success.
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
