/*
 * Defines the Measure request and response pair. Both use message ID 1, Level 14 and Descriptor 0.
 * MeasureCommand serializes its mode flag and then its options record, and its Read restores them
 * in the same order before setting Kind to Loaded. If any read throws, Read sets Kind to Faulted
 * and rethrows. MeasureResponse carries no payload, so its Write emits nothing and its Read only
 * marks the instance Loaded.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class MeasureCommand : ValueRecord<MeasureCommand>
    {
        // Members
        private StateFlag mode;
        private PairRecord8 options;

        // Message ID
        public const byte IdValue = 1;

        public MeasureCommand()
        {
            // Without arguments, mode takes StateFlag's numeric zero and options gets a freshly
            // constructed PairRecord8, so the object is not left unset.
            this.mode = default(StateFlag);
            this.options = new PairRecord8();
        }

        // Constructors
        public MeasureCommand(StateFlag mode, PairRecord8 options)
        {
            this.mode = mode;
            this.options = options;
        }

        // Properties

        public StateFlag Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public PairRecord8 Options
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
            get { return "Measure"; }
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
                // The wire order is mode first, then options. Read consumes the fields by
                // position, so reordering these calls breaks decoding.
                SerializableObject.WriteEnum<StateFlag>(this.mode, writer);
                this.options.Write(writer);
            }
            catch (System.Exception)
            {
                // The exception propagates unchanged, and Write does not touch Kind on failure.
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                this.mode = (StateFlag)SerializableObject.ReadEnum<StateFlag>(reader);
                // ReadInstance fills options through the out argument, which replaces the record
                // set by the constructor.
                TypeCodes.ReadInstance<PairRecord8>(reader, out this.options);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // If the options read fails, mode may already hold the value just read. Faulted
                // marks the instance as unreliable for any caller that catches the rethrown
                // exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class MeasureResponse : ReadableValue<MeasureResponse>
    {
        // Message ID
        public const byte IdValue = 1;

        public MeasureResponse()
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
            get { return "Measure"; }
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
                // The response has no fields, so reaching this assignment means the read
                // succeeded.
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
