/*
 * Holds the seven values of a bounce-complete report and moves them to and from a binary stream.
 * The default constructor gives every field a fresh value object, so a new message can be written
 * before any property is set. The second constructor stores all seven as given, and each property
 * reads or replaces one field. Write hands the writer to each field in a fixed order, and Read
 * refills the fields in that same order through TypeCodes.ReadInstance. Read then sets Kind to
 * Loaded, or sets it to Faulted and rethrows if any read fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region BounceCompleteMessage

    /// <summary>
    /// This message is used to report that a bounce has completed.
    /// </summary>
    [Element]
    internal class BounceCompleteMessage : ValueKindTwo<BounceCompleteMessage>
    {
        #region Fields

        private OffsetRecord start;
        private OffsetRecord end;
        private DoubleValue mode10;
        private UInt32Value timing;
        private UInt16Value sequence;
        private DoubleValue extra;
        private UInt32Value detail;

        /// <summary>
        /// Port returns this constant. The value 2 is also held by StopBounceMessage and
        /// StopBounceTemplate, which derive from other base classes.
        /// </summary>
        public const byte MessageCode = 2;

        #endregion
        #region Constructors

        public BounceCompleteMessage()
        {
            start = new OffsetRecord();
            end = new OffsetRecord();
            mode10 = new DoubleValue();
            timing = new UInt32Value();
            sequence = new UInt16Value();
            extra = new DoubleValue();
            detail = new UInt32Value();
        }

        /// <summary>
        /// Parameters come in the same order that Write emits the fields, so a caller can pass them
        /// straight through from a decoded layout.
        /// </summary>
        public BounceCompleteMessage(OffsetRecord start, OffsetRecord end, DoubleValue mode10, UInt32Value timing, UInt16Value sequence, DoubleValue extra, UInt32Value detail)
        {
            this.start = start;
            this.end = end;
            this.mode10 = mode10;
            this.timing = timing;
            this.sequence = sequence;
            this.extra = extra;
            this.detail = detail;
        }

        #endregion
        #region Properties

        public OffsetRecord Start
        {
            get { return start; }
            set { start = value; }
        }

        public OffsetRecord End
        {
            get { return end; }
            set { end = value; }
        }

        public DoubleValue Mode10
        {
            get { return mode10; }
            set { mode10 = value; }
        }

        public UInt32Value Timing
        {
            get { return timing; }
            set { timing = value; }
        }

        public UInt16Value Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        public DoubleValue Extra
        {
            get { return extra; }
            set { extra = value; }
        }

        public UInt32Value Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        #endregion
        #region Overrides

        public override Byte Port { get { return MessageCode; } }

        #region MessageHeader w/Custom Attributes

        /// <summary>
        /// DefaultValueAttribute marks false as the default, and false is also the only value the
        /// getter returns.
        /// </summary>
        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override String Label { get { return "BounceComplete"; } }

        /// <summary>
        /// Every message here uses level 26 except EnterStaticMessage, which uses 17.
        /// </summary>
        public override Byte Level { get { return 26; } }

        #endregion

        /// <summary>
        /// Emits start, end, mode10, timing, sequence, extra and detail back to back, with no tag
        /// or length written between them. Read must consume them in exactly this order, so
        /// reordering either method alone misaligns every later field.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                start.Write(writer);
                end.Write(writer);
                mode10.Write(writer);
                timing.Write(writer);
                sequence.Write(writer);
                extra.Write(writer);
                detail.Write(writer);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees the field's own error unchanged.
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out start);
                TypeCodes.ReadInstance(reader, out end);
                TypeCodes.ReadInstance(reader, out mode10);
                TypeCodes.ReadInstance(reader, out timing);
                TypeCodes.ReadInstance(reader, out sequence);
                TypeCodes.ReadInstance(reader, out extra);
                TypeCodes.ReadInstance(reader, out detail);

                // Reached only after all seven reads succeed.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // The out arguments write straight into the fields. Fields read before the failing
                // call already hold new values while later ones keep old ones, so Kind is what
                // flags the object as incomplete. The exception still propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
