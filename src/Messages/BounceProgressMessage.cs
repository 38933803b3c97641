/*
 * Holds the seven values of a bounce-progress report and moves them to and from a binary stream.
 * The default constructor fills every field with a fresh value object, and the second constructor
 * takes all seven as given. Properties expose each field for reading and replacement. Write emits
 * the fields in one fixed order, and Read refills them in the same order through
 * TypeCodes.ReadInstance. Read then sets Kind to Loaded, or sets it to Faulted and rethrows when a
 * read fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region BounceProgressMessage

    /// <summary>
    /// This message is used to report the progress of a bounce.
    /// </summary>
    [Element]
    internal class BounceProgressMessage : ValueKindTwo<BounceProgressMessage>
    {
        #region Fields

        private UInt16Value header;
        private OffsetRecord lower;
        private OffsetRecord upper;
        private DoubleValue window;
        private UInt32Value cursor;
        private UInt16Value snapshot;
        private UInt32Value delta;

        /// <summary>
        /// Port returns this code. Code 3 is also used by StartBounceAllMessage and
        /// StartBounceAllTemplate.
        /// </summary>
        public const byte MessageCode = 3;

        #endregion
        #region Constructors

        public BounceProgressMessage()
        {
            header = new UInt16Value();
            lower = new OffsetRecord();
            upper = new OffsetRecord();
            window = new DoubleValue();
            cursor = new UInt32Value();
            snapshot = new UInt16Value();
            delta = new UInt32Value();
        }

        /// <summary>
        /// Arguments arrive in wire order, header first and delta last.
        /// </summary>
        public BounceProgressMessage(UInt16Value header, OffsetRecord lower, OffsetRecord upper, DoubleValue window, UInt32Value cursor, UInt16Value snapshot, UInt32Value delta)
        {
            this.header = header;
            this.lower = lower;
            this.upper = upper;
            this.window = window;
            this.cursor = cursor;
            this.snapshot = snapshot;
            this.delta = delta;
        }

        #endregion
        #region Properties

        public UInt16Value Header
        {
            get { return header; }
            set { header = value; }
        }

        public OffsetRecord Lower
        {
            get { return lower; }
            set { lower = value; }
        }

        public OffsetRecord Upper
        {
            get { return upper; }
            set { upper = value; }
        }

        public DoubleValue Window
        {
            get { return window; }
            set { window = value; }
        }

        public UInt32Value Cursor
        {
            get { return cursor; }
            set { cursor = value; }
        }

        public UInt16Value Snapshot
        {
            get { return snapshot; }
            set { snapshot = value; }
        }

        public UInt32Value Delta
        {
            get { return delta; }
            set { delta = value; }
        }

        #endregion
        #region Overrides

        public override Byte Port { get { return MessageCode; } }

        #region MessageHeader w/Custom Attributes

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override String Label { get { return "BounceProgress"; } }

        /// <summary>
        /// Level 26 matches the other bounce messages.
        /// </summary>
        public override Byte Level { get { return 26; } }

        #endregion

        /// <summary>
        /// The order is header, lower, upper, window, cursor, snapshot, delta. This is
        /// BounceCompleteMessage's layout with an extra UInt16Value at the front and without its
        /// second DoubleValue: UInt16, Offset, Offset, Double, UInt32, UInt16, UInt32. Read must
        /// keep the same sequence.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                lower.Write(writer);
                upper.Write(writer);
                window.Write(writer);
                cursor.Write(writer);
                snapshot.Write(writer);
                delta.Write(writer);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Each ReadInstance call assigns its field directly through out, advancing the reader past
        /// that value before the next field is read.
        /// </summary>
        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out header);
                TypeCodes.ReadInstance(reader, out lower);
                TypeCodes.ReadInstance(reader, out upper);
                TypeCodes.ReadInstance(reader, out window);
                TypeCodes.ReadInstance(reader, out cursor);
                TypeCodes.ReadInstance(reader, out snapshot);
                TypeCodes.ReadInstance(reader, out delta);

                // Set only after all seven fields have been read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Earlier fields may already hold new values. Faulted records that, and the
                // exception still propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
