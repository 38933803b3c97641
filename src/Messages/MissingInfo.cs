using System;
using System.IO;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Core.XnpProtocol;

    // XNP Packet [0xFE01]
    [Brimeto.Types.Data]
    internal class MissingInfo : SerializableValue
    {
        #region Fields (4)

        /// <summary>
        /// 65025 is 0xFE01, the code in the header comment.
        /// </summary>
        public const ushort RecordCode = 65025;
        private AsciiStringValue session;
        private UInt16Value options;
        private UInt32Value details;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructs a packet with default data
        /// </summary>
        public MissingInfo()
        {
            this.session = new AsciiStringValue();
            this.options = new UInt16Value();
            this.details = new UInt32Value();
        }

        /// <summary>
        /// Constructs a packet with data specified by parameters
        /// </summary>
        public MissingInfo(AsciiStringValue session, UInt16Value options, UInt32Value details)
        {
            this.session = session;
            this.options = options;
            this.details = details;
        }

        #endregion Constructors

        #region Properties (4)

        public AsciiStringValue Session
        {
            get
            {
                return this.session;
            }

            set
            {
                this.session = value;
            }
        }

        public UInt16Value Options
        {
            get
            {
                return this.options;
            }

            set
            {
                this.options = value;
            }
        }

        public UInt32Value Details
        {
            get
            {
                return this.details;
            }

            set
            {
                this.details = value;
            }
        }

        /// <summary>
        /// Gets the Packet Id (Message Code) for this Packet
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return RecordCode;
            }
        }

        #endregion Properties

        #region Methods (6)

        // Public Methods (6) 

        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Every instance hashes to zero, so equal records always share a hash, and hashed
            // collections of these records fall back to Equals for every lookup.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current
        /// object.
        /// </summary>
        /// <param name="obj">The object to compare with the current
        /// object.</param>
        /// <returns><b>true</b> if the specified object is equal to the
        /// current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An exact type check, so a subclass instance is not compared field by field but
            // handed to the base comparison.
            if (obj.GetType() != typeof(MissingInfo))
            {
                return base.Equals(obj);
            }

            MissingInfo other = (MissingInfo)obj;
            // Field comparison relies on each field being non-null; the parameterised constructor
            // and setters accept whatever is passed in.
            if (!this.session.Equals(other.session))
            {
                return false;
            }

            if (!this.options.Equals(other.options))
            {
                return false;
            }

            if (!this.details.Equals(other.details))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns><b>true</b> if the objects match, otherwise <b>false</b>.</returns>
        public static bool operator ==(MissingInfo left, MissingInfo right)
        {
            // Two null references compare equal; a null left against a non-null right falls
            // through to the false branch below.
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }

            if ((object)left == null)
            {
                return false;
            }

            // With left non-null, a null right reaches Equals and yields false.
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns><b>true</b> if the objects do not match, otherwise <b>false</b>.</returns>
        public static bool operator !=(MissingInfo left, MissingInfo right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes the packet to the specified stream
        /// </summary>
        /// <param name="writer">Binary writer for output</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The order session, options, details defines the wire layout that Read expects.
                this.session.Write(writer);
                this.options.Write(writer);
                this.details.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the packet from the specified stream
        /// </summary>
        /// <param name="reader">Binary reader for input</param>
        /// <param name="length">Length of data in packet specified by packet 
        /// header</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Fields are read in the same order Write emits them (session, options, details);
                // reordering either side breaks round trips.
                TypeCodes.ReadInto(reader, out this.session);
                TypeCodes.ReadInto(reader, out this.options);
                TypeCodes.ReadInto(reader, out this.details);
                // Kind becomes Loaded only after all three fields were read; a partial read leaves
                // it unchanged until the catch marks it Faulted.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Fields already read before the failure keep their new values, so a faulted
                // record can hold a mix of old and new data.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion Methods
    }
}
