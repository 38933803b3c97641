/*
 * Defines the StartTracking command and its response, both with message ID 3, Level 14 and
 * Descriptor 0. The command carries two enums, a TrackingModeKind mode and TierKind options. Write
 * emits them in that order and Read consumes them in the same order before setting Kind to Loaded.
 * The response has no payload. Both Read methods set Kind to Faulted and rethrow when reading
 * fails.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class StartTrackingCommand : ValueRecord<StartTrackingCommand>
    {
        // Members
        private TrackingModeKind mode;
        private TierKind options;

        // Message ID
        public const byte IdValue = 3;

        public StartTrackingCommand()
        {
            // The mode starts at the enum's zero value, while the options start at the named
            // None member.
            this.mode = default(TrackingModeKind);
            this.options = TierKind.None;
        }

        // Constructors
        public StartTrackingCommand(TrackingModeKind mode, TierKind options)
        {
            // Stores the given mode and options as passed in.
            this.mode = mode;
            this.options = options;
        }

        // Properties

        public TrackingModeKind Mode
        {
            get { return this.mode; }
            // Setters replace a field with no check, so any enum value, defined or not, is
            // serialized as given.
            set { this.mode = value; }
        }

        public TierKind Options
        {
            get { return this.options; }
            set { this.options = value; }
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
            get { return "StartTracking"; }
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
                // Mode is written first and options second. Read must keep this order because the
                // fields have no tags on the wire.
                SerializableObject.WriteEnum<TrackingModeKind>(this.mode, writer);
                SerializableObject.WriteEnum<TierKind>(this.options, writer);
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
                // The cast does not check that the value is a defined TrackingModeKind member.
                this.mode = (TrackingModeKind)SerializableObject.ReadEnum<TrackingModeKind>(reader);
                // If this second read throws, mode has already been replaced by the value from the
                // stream.
                this.options = (TierKind)SerializableObject.ReadEnum<TierKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted marks the partially read instance before the exception continues to the
                // caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class StartTrackingResponse : ReadableValue<StartTrackingResponse>
    {
        // Message ID
        public const byte IdValue = 3;

        public StartTrackingResponse()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            // The response reports the same Port as the command, so both carry ID 3.
            get { return IdValue; }
        }

        public override String Label
        {
            get { return "StartTracking"; }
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
                // The response carries no fields, so Read only records the successful load.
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
