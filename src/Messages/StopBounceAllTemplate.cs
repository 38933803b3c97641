/*
 * Holds no data and mirrors StopBounceAllMessage's code, Label, Level and Descriptor, but derives
 * from ReadableValue and carries the Mapping attribute. Write emits nothing, and Read consumes
 * nothing and sets Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StopBounceAllTemplate

    [Mapping]
    internal class StopBounceAllTemplate : ReadableValue<StopBounceAllTemplate>
    {
        #region Fields

        /// <summary>
        /// Equal to StopBounceAllMessage.MessageCode, so both report Port 4.
        /// </summary>
        public const byte MessageCode = 4;

        #endregion
        #region Constructors

        public StopBounceAllTemplate()
        {
        }
        #endregion

        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "StopBounceAll"; } }

        public override Byte Level { get { return 26; } }

        /// <summary>
        /// A zero UInt16Value, built from 0 on every call.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // No bytes are consumed. Success changes only Kind.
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
