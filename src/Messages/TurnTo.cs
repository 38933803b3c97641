/*
 * Defines the TurnTo command and its response, both with message ID 8, Level 14 and Descriptor 0.
 * The command carries three DoubleValue fields, written in the order first, second, third and read
 * back in the same order through TypeCodes.ReadInstance. Read then sets Kind to Loaded, or sets it
 * to Faulted and rethrows if any read throws. The response has no payload, so its Read only marks
 * it loaded.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class TurnToCommand : ValueRecord<TurnToCommand>
    {
        // Members
        private DoubleValue first;
        private DoubleValue second;
        private DoubleValue third;

        // Message ID
        public const byte IdValue = 8;

        public TurnToCommand()
        {
            // Each field gets its own DoubleValue instance, so none is left unset when the command
            // is built without arguments.
            this.first = new DoubleValue();
            this.second = new DoubleValue();
            this.third = new DoubleValue();
        }

        // Constructors
        public TurnToCommand(DoubleValue first, DoubleValue second, DoubleValue third)
        {
            // Stores the three given values in positional order, and that order is also their wire
            // order.
            this.first = first;
            this.second = second;
            this.third = third;
        }

        // Properties

        public DoubleValue First
        {
            // First, Second and Third read and replace the matching private fields.
            get { return this.first; }
            set { this.first = value; }
        }

        public DoubleValue Second
        {
            get { return this.second; }
            set { this.second = value; }
        }

        public DoubleValue Third
        {
            get { return this.third; }
            set { this.third = value; }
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
            get { return "TurnTo"; }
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
                // The three values are written back to back with no separator. Read splits them by
                // position only.
                this.first.Write(writer);
                this.second.Write(writer);
                this.third.Write(writer);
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
                // ReadInstance replaces each field through its out argument, in the same first,
                // second, third order as Write.
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
                TypeCodes.ReadInstance<DoubleValue>(reader, out this.third);
                // Kind becomes Loaded only after all three values have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // A failure on the second or third value leaves the earlier fields replaced.
                // Faulted marks the instance as incomplete.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class TurnToResponse : ReadableValue<TurnToResponse>
    {
        // Message ID
        public const byte IdValue = 8;

        public TurnToResponse()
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
            get { return "TurnTo"; }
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
                // The response has no fields to consume, so Read marks it Loaded at once.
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
