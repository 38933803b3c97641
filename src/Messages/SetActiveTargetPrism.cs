/*
 * Defines the SetActiveTargetPrism command and its response, both using message ID 12, Level 14
 * and Descriptor 5. The command's only payload is a BfWrapper target, written through its own
 * Write and restored by TypeCodes.ReadInstance. The response carries nothing. In both Read
 * methods, success sets Kind to Loaded, and any exception sets Kind to Faulted before being
 * rethrown.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class SetActiveTargetPrismCommand : ValueRecord<SetActiveTargetPrismCommand>
    {
        // Members
        private BfWrapper target;

        // Message ID
        public const byte IdValue = 12;

        public SetActiveTargetPrismCommand()
        {
            // The parameterless constructor gives target a fresh BfWrapper, so the field is not
            // left unset.
            this.target = new BfWrapper();
        }

        // Constructors
        public SetActiveTargetPrismCommand(BfWrapper target)
        {
            // Stores the given target as passed in.
            this.target = target;
        }

        // Properties

        public BfWrapper Target
        {
            get { return this.target; }
            set { this.target = value; }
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
            get { return "SetActiveTargetPrism"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            // Descriptor is 5 here, unlike the 0 returned by the Measure, SetTiltCompensation,
            // StartTracking, StopTracking and TurnTo pairs. The response returns the same 5.
            get { return (UInt16Value)5; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole payload is whatever BfWrapper.Write emits for the target.
                this.target.Write(writer);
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
                // The out argument replaces target with the instance built from the stream.
                TypeCodes.ReadInstance<BfWrapper>(reader, out this.target);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // A failure inside ReadInstance leaves Kind at Faulted, and the exception still
                // reaches the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class SetActiveTargetPrismResponse : ReadableValue<SetActiveTargetPrismResponse>
    {
        // Message ID
        public const byte IdValue = 12;

        public SetActiveTargetPrismResponse()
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
            get { return "SetActiveTargetPrism"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)5; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // The response has no payload, so nothing is read before it is marked Loaded.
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
