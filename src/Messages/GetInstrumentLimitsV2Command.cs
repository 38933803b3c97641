/*
 * Defines the opcode 23 request and reply pair: the request carries no body, and the reply carries
 * six double limits in a fixed order. Both classes return the same Port, Label, Level 48 and
 * Descriptor 0. Each Read sets Kind to Loaded once its fields are in, or to Faulted before
 * rethrowing. The command's Read consumes nothing from the stream, while the reply's Read consumes
 * exactly six values whatever size says.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Gets instrument limits.</para>
    /// </summary>
    [Sequence]
    internal class GetInstrumentLimitsV2Command : ValueRecord<GetInstrumentLimitsV2Command>
    {
        /// <summary>
        /// Shared with GetInstrumentLimitsV2Reply; the request has no body.
        /// </summary>
        public const byte OpCode = 23;

        /// <summary>
        /// Nothing to initialize, because the request has no fields.
        /// </summary>
        public GetInstrumentLimitsV2Command()
        {
        }

        /// <summary>
        /// Returns false for every instance, because the class has no state that could be compared
        /// to a default.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Port reports OpCode, so changing the constant moves both Port and any code that matches
        /// on it.
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "GetInstrumentLimitsV2"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// No payload: the opcode alone carries the request.
        /// </summary>
        public override void Write(BinaryWriter writeStream)
        {
        }

        /// <summary>
        /// Leaves the stream untouched, so any bytes counted by size are not consumed here.
        /// </summary>
        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply body is six DoubleValue limits with no tags, so meaning rests entirely on position.
    /// </summary>
    [Mapping]
    internal class GetInstrumentLimitsV2Reply : ReadableValue<GetInstrumentLimitsV2Reply>
    {
        /// <summary>
        /// Each field holds one limit, identified only by its position from 1 to 6.
        /// </summary>
        private DoubleValue limit1;
        private DoubleValue limit2;
        private DoubleValue limit3;
        private DoubleValue limit4;
        private DoubleValue limit5;
        private DoubleValue limit6;

        public const byte OpCode = 23;

        /// <summary>
        /// Each limit starts as a fresh DoubleValue, so Write has an object to call on even if no
        /// values were ever set.
        /// </summary>
        public GetInstrumentLimitsV2Reply()
        {
            // set default values
            this.limit1 = new DoubleValue();
            this.limit2 = new DoubleValue();
            this.limit3 = new DoubleValue();
            this.limit4 = new DoubleValue();
            this.limit5 = new DoubleValue();
            this.limit6 = new DoubleValue();
        }

        /// <summary>
        /// The arguments are stored without checks; a null argument makes Write fail when it
        /// reaches that limit.
        /// </summary>
        public GetInstrumentLimitsV2Reply(DoubleValue limit1, DoubleValue limit2, DoubleValue limit3, DoubleValue limit4, DoubleValue limit5, DoubleValue limit6)
        {
            this.limit1 = limit1;
            this.limit2 = limit2;
            this.limit3 = limit3;
            this.limit4 = limit4;
            this.limit5 = limit5;
            this.limit6 = limit6;
        }

        /// <summary>
        /// The setters replace the stored object, and Read replaces it again through its out
        /// arguments.
        /// </summary>
        public DoubleValue Limit1
        {
            get { return this.limit1; }
            set { this.limit1 = value; }
        }

        public DoubleValue Limit2
        {
            get { return this.limit2; }
            set { this.limit2 = value; }
        }

        public DoubleValue Limit3
        {
            get { return this.limit3; }
            set { this.limit3 = value; }
        }

        public DoubleValue Limit4
        {
            get { return this.limit4; }
            set { this.limit4 = value; }
        }

        public DoubleValue Limit5
        {
            get { return this.limit5; }
            set { this.limit5 = value; }
        }

        public DoubleValue Limit6
        {
            get { return this.limit6; }
            set { this.limit6 = value; }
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
            get { return "GetInstrumentLimitsV2"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// Write order limit1 through limit6 must match Read; moving one line shifts every later
        /// value.
        /// </summary>
        public override void Write(BinaryWriter writeStream)
        {
            // Exceptions pass through unchanged, and bytes already written for earlier limits stay
            // in the stream. For example, a failure on limit4 leaves limit1 to limit3 already
            // written.
            try
            {
                this.limit1.Write(writeStream);
                this.limit2.Write(writeStream);
                this.limit3.Write(writeStream);
                this.limit4.Write(writeStream);
                this.limit5.Write(writeStream);
                this.limit6.Write(writeStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The size argument is ignored; exactly six DoubleValue reads are made.
        /// </summary>
        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Each ReadInstance call assigns the field through out, so the field holds a new
                // instance rather than a changed one.
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit1);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit2);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit3);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit4);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit5);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.limit6);

                // Kind becomes Loaded only after all six reads have returned, so Loaded means
                // every limit came from this stream.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // On failure some limits may already be updated and others not, so check Kind
                // before using any of them.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
