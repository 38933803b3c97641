/*
 * Carries an AnchorKind mode and a UInt16Value payload as a ValueRecord, and moves them to and
 * from a binary stream. Write emits the enum through SerializableObject.WriteEnum and then the
 * payload. Read takes them back in that order and sets Kind to Loaded, or to Faulted before
 * rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StartBounceAllMessage

    [Sequence]
    internal class StartBounceAllMessage : ValueRecord<StartBounceAllMessage>
    {
        #region Fields

        private AnchorKind mode;
        private UInt16Value payload;

        public const byte MessageCode = 3;

        #endregion
        #region Constructors

        public StartBounceAllMessage()
        {
            // Starts at the enum's zero value. StartBounceMessage instead starts its AnchorKind at
            // Anchor1.
            mode = default(AnchorKind);
            payload = new UInt16Value();
        }

        public StartBounceAllMessage(AnchorKind mode, UInt16Value payload)
        {
            this.mode = mode;
            this.payload = payload;
        }

        #endregion
        #region Properties

        public AnchorKind Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public UInt16Value Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        #endregion
        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "StartBounceAll"; } }

        public override Byte Level { get { return 26; } }

        /// <summary>
        /// Each time the getter runs it converts 0 to a UInt16Value. Every ValueRecord and
        /// ReadableValue class here does the same.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        /// <summary>
        /// The layout is the enum then the payload. It matches StartBounceMessage's last two
        /// fields, without its leading request value.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<AnchorKind>( mode, writer );
                payload.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // The result of ReadEnum is cast back to AnchorKind before the payload is read.
                mode = (AnchorKind)SerializableObject.ReadEnum<AnchorKind>(reader);
                TypeCodes.ReadInstance(reader, out payload);

                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // If the payload read fails, mode already holds its new value, so Faulted marks
                // the mixed state.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
