/*
 * Carries a UInt16Value request, an AnchorKind option and a UInt16Value payload as a ValueRecord,
 * and moves them to and from a binary stream. Write emits request, then the enum through
 * SerializableObject.WriteEnum, then payload. Read restores them in the same order and sets Kind
 * to Loaded, or to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StartBounceMessage

    [Sequence]
    internal class StartBounceMessage : ValueRecord<StartBounceMessage>
    {
        #region Fields

        private UInt16Value request;
        private AnchorKind option;
        private UInt16Value payload;

        /// <summary>
        /// Code 1 is shared with StartBounceTemplate, EnterStaticMessage and BounceFailureMessage.
        /// </summary>
        public const byte MessageCode = 1;

        #endregion
        #region Constructors

        public StartBounceMessage()
        {
            request = new UInt16Value();
            // With no arguments the option starts as AnchorKind.Anchor1, not as the enum's
            // default.
            option = AnchorKind.Anchor1;
            payload = new UInt16Value();
        }

        /// <summary>
        /// Unlike the default constructor, this keeps whatever option is passed, including the
        /// enum's zero value.
        /// </summary>
        public StartBounceMessage(UInt16Value request, AnchorKind option, UInt16Value payload)
        {
            this.request = request;
            this.option = option;
            this.payload = payload;
        }

        #endregion
        #region Properties

        public UInt16Value Request
        {
            get { return request; }
            set { request = value; }
        }

        public AnchorKind Option
        {
            get { return option; }
            set { option = value; }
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

        public override String Label { get { return "StartBounce"; } }

        public override Byte Level { get { return 26; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        /// <summary>
        /// The enum sits between the two UInt16 values. Read depends on this exact order to find
        /// the payload.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                request.Write(writer);
                SerializableObject.WriteEnum<AnchorKind>(option, writer);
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
                TypeCodes.ReadInstance(reader, out request);
                // The result of ReadEnum is cast back to AnchorKind. The reader has already moved
                // past request at this point.
                option = (AnchorKind)SerializableObject.ReadEnum<AnchorKind>(reader);
                TypeCodes.ReadInstance(reader, out payload);

                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Fields read before the failure already hold new values, and Faulted marks this
                // before the exception propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
