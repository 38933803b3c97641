using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0x1801.
    ///
    /// Includes the getter and setter methods for the parameters of this
    /// command, and its serialization and de-serialization methods.
    /// </summary>
    [Brimeto.Types.Data]
    internal class DeviceState : SerializableValue
    {
        /// <summary>
        /// The wire order is a 64-bit header, then a variable-length blob, then 32-bit options;
        /// Write and Read must keep it.
        /// </summary>
        private UInt64Value header;
        private BlobValue footer;
        private UInt32Value options;

        /// <summary>
        /// This must equal the value returned by TypeId.
        /// </summary>
        public const ushort TypeCode = 0x1801; // 0x1801

        /// <summary>
        /// Constructor to create 'DeviceState' command
        /// </summary>
        public DeviceState()
        {
            // All three fields start non-null, so Write and Equals work on a new instance.
            header = new UInt64Value();
            footer = new BlobValue();
            options = new UInt32Value();
        }

        /// <summary>
        /// Constructor to create 'DeviceState' command
        /// </summary>
        public DeviceState(UInt64Value header, BlobValue footer, UInt32Value options)
        {
            this.header = header;
            this.footer = footer;
            this.options = options;
        }

        /// <summary>
        /// Get/Set Method for the header parameter
        /// </summary>
        public UInt64Value Header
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

        /// <summary>
        /// Get/Set Method for the footer parameter
        /// </summary>
        public BlobValue Footer
        {
            get
            {
                return this.footer;
            }
            set
            {
                this.footer = value;
            }
        }

        /// <summary>
        /// Get/Set Method for the options parameter
        /// </summary>
        public UInt32Value Options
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

        /// <summary>
        /// Gets the Command ID of this command
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// Gets the hash code of this command
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance hashes to 0, which keeps hashing consistent with the field-based
            // Equals but puts all instances in one bucket.
            return 0;
        }

        /// <summary>
        /// Compares another object to this command and returns true if they
        /// are the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(DeviceState))
                {
                    DeviceState other = (DeviceState)obj;
                    // The fields are compared in wire order, and the first mismatch returns false.
                    if (!header.Equals(other.header))
                        return false;
                    if (!footer.Equals(other.footer))
                        return false;
                    if (!options.Equals(other.options))
                        return false;
                    return true;
                }
                else
                {
                    // For any other type, this falls back to the base comparison instead of
                    // returning false.
                    return base.Equals(obj);
                }
            }
            return false;
        }

        /// <summary>
        ///'==' operator
        /// </summary>
        public static bool operator ==(DeviceState left, DeviceState right)
        {
            // Both sides are cast to object so the null checks do not call this operator again.
            if ((object)left != null || (object)right != null)
            {
                // Only a null left side needs handling here, because Equals already returns false
                // for a null argument.
                if ((object)left == null)
                    return false;
                else
                    return left.Equals(right);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///'!=' operator
        /// </summary>
        public static bool operator !=(DeviceState left, DeviceState right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The options field follows the variable-length blob, so a reader can only find it
            // after consuming the blob.
            try
            {
                // header parameter serialization
                this.header.Write(writer);
                // footer parameter serialization
                this.footer.Write(writer);
                // options parameter serialization
                this.options.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// De-serializes an instance of this command
        /// from the provided BinaryReader.  The packet length is also provided for
        /// any sort of bounds checking which may be required.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            // The fields are read in the same order as Write, because the blob's length decides
            // where options starts.
            try
            {
                // header parameter de-serialization
                TypeCodes.ReadInto(reader, out this.header);
                // footer parameter de-serialization
                TypeCodes.ReadInto(reader, out this.footer);
                // options parameter de-serialization
                TypeCodes.ReadInto(reader, out this.options);
                // Kind becomes Loaded only after all three fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // If any field fails, Kind is marked Faulted, and fields already read keep their
                // new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
