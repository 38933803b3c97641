/*
 * Defines a message with no fields and level 17. Write emits nothing, and Read consumes nothing
 * and only marks Kind as Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region EnterStaticMessage

    [Element]
    internal class EnterStaticMessage : ValueKindTwo<EnterStaticMessage>
    {
        #region Fields

        /// <summary>
        /// Code 1 also appears on BounceFailureMessage and StartBounceMessage, which both use level
        /// 26.
        /// </summary>
        public const byte MessageCode = 1;

        #endregion
        #region Constructors

        public EnterStaticMessage()
        {
            
        }
        #endregion

        #region Overrides

        public override byte Port { get { return MessageCode; } }

        #region MessageHeader w/Custom Attributes

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override String Label { get { return "EnterStatic"; } }

        /// <summary>
        /// 17 is the only level here that differs from 26.
        /// </summary>
        public override byte Level { get { return 17; } }

        #endregion

        /// <summary>
        /// The message body is empty, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // Nothing is read, so a successful call changes only Kind.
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
