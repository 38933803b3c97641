using System;
using System.IO;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Core.XnpProtocol;

    // XNP Packet [0xFE04]
    [Brimeto.Types.Data]
    internal class ChannelRecord : SerializableValue
    {
        #region Fields (4)

        /// <summary>
        /// 65028 is 0xFE04, matching the header comment and TypeId; both places must be kept in
        /// step.
        /// </summary>
        public const ushort RecordCode = 65028;
        private ByteValue header;
        private UInt32Value source;
        private UInt32Value target;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructs a packet with default data
        /// </summary>
        public ChannelRecord()
        {
            this.header = new ByteValue();
            this.source = new UInt32Value();
            this.target = new UInt32Value();
        }

        /// <summary>
        /// Constructs a packet with data specified by parameters
        /// </summary>
        public ChannelRecord(ByteValue header, UInt32Value source, UInt32Value target)
        {
            this.header = header;
            this.source = source;
            this.target = target;
        }

        #endregion Constructors

        #region Properties (4)

        public ByteValue Header
        {
            get
            {
                return this.header;
            }

            set
            {
                this.header = value;
            }
        }

        public UInt32Value Source
        {
            get
            {
                return this.source;
            }

            set
            {
                this.source = value;
            }
        }

        public UInt32Value Target
        {
            get
            {
                return this.target;
            }

            set
            {
                this.target = value;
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
            // All records share hash zero, which always agrees with Equals but makes hashed
            // lookups linear.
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

            // Subclass or foreign objects bypass the field comparison and use the base Equals.
            if (obj.GetType() != typeof(ChannelRecord))
            {
                return base.Equals(obj);
            }

            ChannelRecord other = (ChannelRecord)obj;
            // Each field is compared with its own Equals, so a null field on this side throws
            // rather than returning false.
            if (!this.header.Equals(other.header))
            {
                return false;
            }

            if (!this.source.Equals(other.source))
            {
                return false;
            }

            if (!this.target.Equals(other.target))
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
        public static bool operator ==(ChannelRecord left, ChannelRecord right)
        {
            // Two nulls compare equal; a null left with a non-null right returns false below.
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

            return left.Equals(right);
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns><b>true</b> if the objects do not match, otherwise <b>false</b>.</returns>
        public static bool operator !=(ChannelRecord left, ChannelRecord right)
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
                // Changing this order changes the byte layout and must be matched in Read.
                this.header.Write(writer);
                this.source.Write(writer);
                this.target.Write(writer);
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
                // Read order header, source, target mirrors Write; the one-byte header comes
                // first, followed by the two 32-bit values.
                TypeCodes.ReadInto(reader, out this.header);
                TypeCodes.ReadInto(reader, out this.source);
                TypeCodes.ReadInto(reader, out this.target);
                // Set only after the last field was read, so Loaded means the whole record was
                // consumed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failed read can leave header or source already replaced while later fields
                // keep earlier values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion Methods
    }
}
