using Brimeto.Types;

namespace Messages
{

    /// <summary>
    /// Brimeto Stream Layer Command 0xFF2C.
    ///
    /// Includes the getter and setter methods for the parameters of this
    /// command, and its serialization and de-serialization methods.
    /// </summary>
    [RootAttribute]
    internal class ServerInfo2 : BinaryRecord
    {
        /// <summary>
        /// The body is the only field this command writes or reads, so it alone defines the
        /// payload.
        /// </summary>
        private DataPairRecord body;

        /// <summary>
        /// The wire id (0xFF2C) of this message; WireId returns it.
        /// </summary>
        public const ushort TypeCode = 65324; // 0xFF2C

        /// <summary>
        /// Constructor to create 'ServerInfo2' command
        /// </summary>
        public ServerInfo2()
        {
            body = new DataPairRecord();
        }

        /// <summary>
        /// Constructor to create 'ServerInfo2' command
        /// </summary>
        public ServerInfo2(DataPairRecord body)
        {
            this.body = body;
        }

        /// <summary>
        /// Get/Set Method for the body parameter
        /// </summary>
        public DataPairRecord Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        /// <summary>
        /// Gets the Command ID of this command
        /// </summary>
        public override ushort WireId
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// Gets the protocol version of this command
        /// </summary>
        public override ushort PayloadSize
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Gets the class of this command
        /// </summary>
        public override byte Version
        {
            get
            {
                return 0xFF;
            }
        }

        /// <summary>
        /// Gets the hash code of this command
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance hashes to 0, which keeps hashing consistent with the body-based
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
                if (obj.GetType() == typeof(ServerInfo2))
                {
                    ServerInfo2 other = (ServerInfo2)obj;
                    // A null body here throws NullReferenceException instead of returning false.
                    if (!body.Equals(other.body))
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
        public static bool operator ==(ServerInfo2 left, ServerInfo2 right)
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
        public static bool operator !=(ServerInfo2 left, ServerInfo2 right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Serializes the data in this command to the provided BinaryWriter.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // body parameter serialization
                body.Write(writer);
            }
            catch (System.Exception)
            {
                // This rethrows unchanged, so the caller gets the original exception and stack
                // trace.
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
            try
            {
                // body parameter de-serialization
                TypeCodes.ReadInto(reader, out this.body);
                // Kind becomes Loaded only after the body has been read in full.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Kind is marked Faulted before rethrowing, so a partly read body is not mistaken
                // for a loaded one.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
