/*
 * Defines the opcode 12 message pair for a time sync: the command carries four BoolValue fields
 * and the reply none. The command's Write emits flags, sequence, payload and trailer in that
 * order, and Read takes them back in the same order, replacing each field with the instance read
 * from the stream. Kind becomes Loaded only once every field has been read; an exception sets
 * Faulted and is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class DoTimeSyncCommand : ValueRecord<DoTimeSyncCommand>
    {
        /// <summary>
        /// These four flags form the whole command body; their declaration order has no effect on
        /// the wire, only the order in Write and Read does.
        /// </summary>
        private BoolValue flags;
        private BoolValue sequence;
        private BoolValue payload;
        private BoolValue trailer;

        public const byte OpCode = 12;

        /// <summary>
        /// Every flag starts as a fresh BoolValue holding false, so a default-built command writes
        /// four false values.
        /// </summary>
        public DoTimeSyncCommand()
        {
            // set default values
            this.flags = new BoolValue(false);
            this.sequence = new BoolValue(false);
            this.payload = new BoolValue(false);
            this.trailer = new BoolValue(false);
        }

        /// <summary>
        /// Stores the caller's instances as given; no check is made, so a null argument surfaces
        /// later as an exception in Write.
        /// </summary>
        public DoTimeSyncCommand(BoolValue flags, BoolValue sequence, BoolValue payload, BoolValue trailer)
        {
            this.flags = flags;
            this.sequence = sequence;
            this.payload = payload;
            this.trailer = trailer;
        }

        public BoolValue Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        public BoolValue Sequence
        {
            get { return this.sequence; }
            set { this.sequence = value; }
        }

        public BoolValue Payload
        {
            get { return this.payload; }
            set { this.payload = value; }
        }

        public BoolValue Trailer
        {
            get { return this.trailer; }
            set { this.trailer = value; }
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
            get { return "DoTimeSync"; }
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
                // The write order here defines the wire layout; changing it would make Read assign
                // values to the wrong fields.
                this.flags.Write(writeStream);
                this.sequence.Write(writeStream);
                this.payload.Write(writeStream);
                this.trailer.Write(writeStream);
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
                // ReadInstance assigns through its out parameter, so each field is replaced rather
                // than mutated; if the third read throws, the first two fields already hold the
                // new values.
                TypeCodes.ReadInstance<BoolValue>(readStream, out this.flags);
                TypeCodes.ReadInstance<BoolValue>(readStream, out this.sequence);
                TypeCodes.ReadInstance<BoolValue>(readStream, out this.payload);
                TypeCodes.ReadInstance<BoolValue>(readStream, out this.trailer);

                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class DoTimeSyncReply : ReadableValue<DoTimeSyncReply>
    {
        public const byte OpCode = 12;

        public DoTimeSyncReply()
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
            get { return "DoTimeSync"; }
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
                // The reply has no body, so reading it only sets Kind.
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
