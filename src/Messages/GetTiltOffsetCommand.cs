/*
 * Defines the opcode 14 message pair for reading the tilt offset. The command carries one
 * FeatureFlags3 enum written by SerializableObject.WriteEnum and read back by ReadEnum; the reply
 * has no body, so its Read only sets Kind and its Write emits nothing. Both sides return the
 * opcode as Port and share Label, Level and Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetTiltOffsetCommand : ValueRecord<GetTiltOffsetCommand>
    {
        /// <summary>
        /// The request's only field; the default constructor sets it to the enum's zero value.
        /// </summary>
        private FeatureFlags3 tiltOffset;

        public const byte OpCode = 14;

        public GetTiltOffsetCommand()
        {
            // set default values
            this.tiltOffset = default(FeatureFlags3);
        }

        public GetTiltOffsetCommand(FeatureFlags3 tiltOffset)
        {
            this.tiltOffset = tiltOffset;
        }

        public FeatureFlags3 TiltOffset
        {
            get { return this.tiltOffset; }
            set { this.tiltOffset = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "GetTiltOffset"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
            try
            {
                // Exceptions from the enum write are rethrown as they are; no state changes on
                // this path.
                SerializableObject.WriteEnum<FeatureFlags3>(this.tiltOffset, writeStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Consumes one enum as ReadEnum encodes it, matching Write; the size argument
                // plays no part.
                this.tiltOffset = (FeatureFlags3)SerializableObject.ReadEnum<FeatureFlags3>(readStream);

                // Set only after the field has been read, so Loaded means the payload is present.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Marked before rethrowing, so a caller that catches the exception can still see
                // that the record failed.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class GetTiltOffsetReply : ReadableValue<GetTiltOffsetReply>
    {
        public const byte OpCode = 14;

        public GetTiltOffsetReply()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "GetTiltOffset"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // There is no payload to parse; reaching this line is enough for the reply to
                // count as loaded.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
