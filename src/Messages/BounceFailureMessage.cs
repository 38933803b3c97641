/*
 * Carries a bounce-failure report made of two UInt16Value fields and two enum fields, and moves it
 * to and from a binary stream. The UInt16Value fields go through their own Write and
 * TypeCodes.ReadInstance, and the enums go through SerializableObject.WriteEnum and ReadEnum,
 * interleaved in one fixed order. Read sets Kind to Loaded on success, or to Faulted before
 * rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region BounceFailureMessage

    [Element]
    internal class BounceFailureMessage : ValueKindTwo<BounceFailureMessage>
    {
        #region Fields

        private UInt16Value origin;
        private ReasonKind status;
        private UInt16Value target;
        private StyleKind reason;

        /// <summary>
        /// Code 1 is shared with EnterStaticMessage, StartBounceMessage and StartBounceTemplate.
        /// </summary>
        public const byte MessageCode = 1;

        #endregion
        #region Constructors

        public BounceFailureMessage()
        {
            origin = new UInt16Value();
            // default(ReasonKind) is the enum's zero value, whether or not the enum names a member
            // with that value.
            status = default(ReasonKind);
            target = new UInt16Value();
            reason = default(StyleKind);
        }

        /// <summary>
        /// Stores the four arguments as given, in the same order the wire layout uses.
        /// </summary>
        public BounceFailureMessage(UInt16Value origin, ReasonKind status, UInt16Value target, StyleKind reason)
        {
            this.origin = origin;
            this.status = status;
            this.target = target;
            this.reason = reason;
        }

        #endregion
        #region Properties

        public UInt16Value Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public ReasonKind Status
        {
            get { return status; }
            set { status = value; }
        }

        public UInt16Value Target
        {
            get { return target; }
            set { target = value; }
        }

        public StyleKind Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        #endregion
        #region Overrides

        public override Byte Port { get { return MessageCode; } }

        #region MessageHeader w/Custom Attributes

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override String Label { get { return "BounceFailure"; } }

        public override Byte Level { get { return 26; } }

        #endregion

        /// <summary>
        /// The layout is origin, status, target, reason, so the enums sit between and after the two
        /// UInt16 values. Read mirrors this order exactly.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                origin.Write(writer);
                SerializableObject.WriteEnum<ReasonKind>(status, writer);
                target.Write(writer);
                SerializableObject.WriteEnum<StyleKind>(reason, writer);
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
                TypeCodes.ReadInstance(reader, out origin);
                // The result of ReadEnum is cast back to ReasonKind before it is stored.
                status = (ReasonKind)SerializableObject.ReadEnum<ReasonKind>(reader);
                TypeCodes.ReadInstance(reader, out target);
                // Same pattern as the status read, with StyleKind as the type parameter.
                reason = (StyleKind)SerializableObject.ReadEnum<StyleKind>(reader);

                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Fields read before the failure keep their new values. Faulted marks the partial
                // state before the exception leaves.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
