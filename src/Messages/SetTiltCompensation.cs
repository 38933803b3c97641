/*
 * Defines the SetTiltCompensation command and its response, both with message ID 6, Level 14 and
 * Descriptor 0. The command's payload is a single MarkKind enum, written with WriteEnum and read
 * back with ReadEnum. The response has no payload. Each Read sets Kind to Loaded on success, or to
 * Faulted with a rethrow on failure.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class SetTiltCompensationCommand : ValueRecord<SetTiltCompensationCommand>
    {
        // Members
        private MarkKind tilt;

        // Message ID
        public const byte IdValue = 6;

        public SetTiltCompensationCommand()
        {
            // tilt starts at MarkKind's numeric zero until a value is set or read.
            this.tilt = default(MarkKind);
        }

        // Constructors
        public SetTiltCompensationCommand(MarkKind tilt)
        {
            this.tilt = tilt;
        }

        // Properties

        public MarkKind Tilt
        {
            get { return this.tilt; }
            set { this.tilt = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return IdValue; }
        }

        public override String Label
        {
            get { return "SetTiltCompensation"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The enum is the entire payload, so Read makes exactly one matching ReadEnum
                // call.
                SerializableObject.WriteEnum<MarkKind>(this.tilt, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // The cast itself does not check that the value read is a defined MarkKind member.
                this.tilt = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // tilt is the only field, so a failure here leaves it unchanged while Kind records
                // the fault.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class SetTiltCompensationResponse : ReadableValue<SetTiltCompensationResponse>
    {
        // Message ID
        public const byte IdValue = 6;

        public SetTiltCompensationResponse()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return IdValue; }
        }

        public override String Label
        {
            // The response reuses the command's Label, Port and Descriptor values.
            get { return "SetTiltCompensation"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // The response carries no fields, so reaching this point means Read succeeded.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
