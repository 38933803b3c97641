/*
 * Defines a ValueRecord message with no fields and code 4. Write emits nothing, and Read consumes
 * nothing and marks Kind as Loaded. Its Label, Level and Descriptor match StopBounceAllTemplate.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StopBounceAllMessage

    [Sequence]
    internal class StopBounceAllMessage : ValueRecord<StopBounceAllMessage>
    {
        #region Fields

        /// <summary>
        /// Port returns this value. Code 4 is also used by TimeSyncTestCompleteMessage and
        /// StopBounceAllTemplate.
        /// </summary>
        public const byte MessageCode = 4;

        #endregion
        #region Constructors

        public StopBounceAllMessage()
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
        /// A zero UInt16Value, converted each time the getter runs.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        /// <summary>
        /// The body is empty, so nothing goes to the writer.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // Nothing is read. Only Kind changes on success.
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
