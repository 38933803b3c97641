/*
 * Describes the request and response messages that share opcode 13: the command carries a single
 * FeatureFlags3 value serialized as an enum, and the reply has an empty body. Both classes return
 * the opcode from Port and report the same Label, Level and Descriptor, so the two sides of the
 * exchange carry matching values. Read marks each instance Loaded on success, or Faulted on an
 * exception, which it then rethrows.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class CalibrateTiltOffsetCommand : ValueRecord<CalibrateTiltOffsetCommand>
    {
        /// <summary>
        /// Holds the only payload field; Write and Read move it as an enum, and the default
        /// constructor leaves it at the enum's zero value.
        /// </summary>
        private FeatureFlags3 tiltOffset;

        public const byte OpCode = 13;

        public CalibrateTiltOffsetCommand()
        {
            // set default values
            this.tiltOffset = default(FeatureFlags3);
        }

        public CalibrateTiltOffsetCommand(FeatureFlags3 tiltOffset)
        {
            this.tiltOffset = tiltOffset;
        }

        public FeatureFlags3 TiltOffset
        {
            get { return this.tiltOffset; }
            set { this.tiltOffset = value; }
        }

        /// <summary>
        /// IsDefault is fixed at false, so the attribute's declared default matches the value every
        /// instance reports.
        /// </summary>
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
            get { return "CalibrateTiltOffset"; }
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
                // Any exception from the write propagates unchanged to the caller; Kind is not
                // touched on the write path.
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
                // Reads exactly the enum written by Write, so the two must stay in step; the size
                // argument is not consulted.
                this.tiltOffset = (FeatureFlags3)SerializableObject.ReadEnum<FeatureFlags3>(readStream);

                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Flags the record as failed before rethrowing, so a caller that inspects Kind
                // after catching still sees the failure.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class CalibrateTiltOffsetReply : ReadableValue<CalibrateTiltOffsetReply>
    {
        public const byte OpCode = 13;

        public CalibrateTiltOffsetReply()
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
            get { return "CalibrateTiltOffset"; }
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
                // No bytes are consumed: the reply counts as loaded as soon as Read is called.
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
