/*
 * Holds one record of seven values: a flag, a byte, an ASCII string, two lists of EntryPair items,
 * a RouteKind and a 32-bit number. It moves that record to and from a binary stream. Write emits
 * the fields in a fixed order and Read consumes them in exactly that order, so the two methods
 * together define the wire layout and must be changed together. Read reports its outcome through
 * Kind. Equality compares field by field and requires the exact runtime type, and the == operator
 * settles null operands before handing off to Equals.
 */
namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    [Data]
    internal class CacheRoot: SerializableValue
    {
        /// <summary>
        /// Fields are declared in the order Write emits them and Read consumes them; keep the
        /// declaration, Write and Read in step when adding or moving a field.
        /// </summary>
        private BoolValue flags;
        private ByteValue stats;
        private AsciiStringValue blob;
        private ItemList<EntryPair> primaryEntries;
        /// <summary>
        /// Unlike the other fields this is a plain enum rather than a value object, so it can never
        /// be null and goes through the WriteEnum and ReadEnum helpers instead of its own Write.
        /// </summary>
        private RouteKind route;
        private ItemList<EntryPair> secondaryEntries;
        private UInt32Value meta;

        #region public section

        /// <summary>
		/// Constant value that says what is the unique type identifier for this class.
		/// </summary>
        public const ushort TypeMarker= 65286;

        /// <summary>
		/// Constructor.
		/// </summary>
        public CacheRoot()
        {
            // Every value-object field gets a fresh empty instance, so Write and Equals can run on
            // a newly built record without reaching a null field.
            this.flags= new BoolValue();

            this.stats = new ByteValue();


            this.blob= new AsciiStringValue();
            this.primaryEntries = new ItemList<EntryPair>();
            // The route starts at Value0, the same default an unset enum field would hold.
            this.route= RouteKind.Value0;

            this.secondaryEntries = new ItemList<EntryPair>();
            this.meta= new UInt32Value();

        }


        /// <summary>
		/// Constructor.
		/// </summary>
        public CacheRoot (BoolValue flags, ByteValue stats, AsciiStringValue blob, ItemList<EntryPair> primaryEntries, RouteKind route, ItemList<EntryPair> secondaryEntries, UInt32Value meta)
        {

            // Arguments are stored as given with no null check; a null argument makes Write or
            // Equals throw when it reaches that field.
            this.flags= flags;

            this.stats = stats;



            this.blob= blob;

            this.primaryEntries = primaryEntries;

            this.route= route;

            this.secondaryEntries = secondaryEntries;

            this.meta= meta;
        }



        public BoolValue Flags
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags= value;
            }
        }

        public ByteValue Stats
        {
            get
            {
                return this.stats;
            }
            set
            {
                this.stats = value;
            }
        }

        public AsciiStringValue Blob
        {
            get
            {
                return this.blob;
            }
            set
            {
                this.blob= value;
            }
        }

        public EntryPair[] PrimaryEntries
        {
            get
            {
                // The list is handed out through its explicit conversion to EntryPair[]; the
                // setter converts the array back and replaces the stored list.
                return (EntryPair[]) this.primaryEntries;
            }
            set
            {
                this.primaryEntries = (ItemList<EntryPair>) value;
            }
        }

        public RouteKind Route
        {
            get
            {
                return this.route;
            }
            set
            {
                this.route= value;
            }
        }

        public EntryPair[] SecondaryEntries
        {
            get
            {
                return (EntryPair[]) this.secondaryEntries;
            }
            set
            {
                this.secondaryEntries = (ItemList<EntryPair>) value;
            }
        }

        public UInt32Value Meta
        {
            get
            {
                return this.meta;
            }
            set
            {
                this.meta= value;
            }
        }

        /// <summary>
        /// Returns TypeMarker; the reader uses the type code to pick the class to
        /// build.
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return TypeMarker;
            }
        }

        #region Standard Messages

        /// <summary>
        /// Returns one constant for every instance, so any two instances that Equals treats as
        /// equal also share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Standard Message.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null ? 0 : 1) == 0)
            {
                return false;
            }
            int mismatch;
            // The runtime type must be exactly CacheRoot for the field comparison to run; any
            // other type, subclasses included, falls through to base.Equals.
            if (obj.GetType() == typeof(CacheRoot))
            {
                mismatch= 0;
            }
            else
            {
                mismatch= 1;
            }

            if (mismatch == 0)
            {
CacheRoot other= (CacheRoot) obj;

                    // Fields are compared in declaration order and the first mismatch returns
                    // false; the flag and both lists use IsEqualTo, the others use Equals.
                    if ((!this.flags.IsEqualTo(other.flags) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.stats.Equals(other.stats) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.blob.Equals(other.blob) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.primaryEntries.IsEqualTo(other.primaryEntries) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.route.Equals(other.route) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.secondaryEntries.IsEqualTo(other.secondaryEntries) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.meta.Equals(other.meta) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    return true;
            }
				return base.Equals(obj);
        }

        /// <summary>
		/// Standard Message.
		/// Returns a flag indicating whether the value of method arguments is the same as of this object.
		/// </summary>

		public static bool operator ==(CacheRoot left, CacheRoot right)
        {

            // Two null references count as equal and a null left with a non-null right does not;
            // otherwise Equals decides, which returns false for a null right.
            if (((object)left == null ? 0 : 1) == 0)
            {
                if (((object)right == null ? 0 : 1) == 0)
                {
                    return true;
                }
            }
            if (((object)left == null ? 0 : 1) == 0)
            {
                return false;
            }

            return left.Equals(right);
        }

        /// <summary>
		/// Standard Message.
		/// Returns a flag indicating whether the value of method arguments is not the same as of this object.
		/// </summary>
		public static bool operator !=(CacheRoot left, CacheRoot right)
        {
            return !(left == right);
        }


        #endregion
        #endregion
        #region private section

        /// <summary>
		/// Standard Message.
		/// Write current instance to BinaryWriter
		/// </summary>
		public override void Write(BinaryWriter writer)
        {
            try
            {
                  // This order is the wire layout: flag, byte, string, primary list, route,
                  // secondary list, 32-bit value. Read must consume the same sequence.
                  this.flags.Write(writer);

                   this.stats.Write(writer);


              this.blob.Write(writer);
              this.primaryEntries.Write(writer);

              // The enum has no Write of its own, so the shared helper encodes it between the two
              // lists.
              SerializableObject.WriteEnum<RouteKind>(this.route, writer);

                this.secondaryEntries.Write(writer);

                this.meta.Write(writer);
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so anything already written before the
                // failure stays in the stream.
                throw;
            }
        }

        /// <summary>
		/// Standard Message.
		/// Construct instance with fields from BinaryReader
		/// </summary>
		public override void Read(BinaryReader reader, int size)
        {
            try
            {
                  // Each ReadInstance call replaces the field through its out parameter, in the
                  // same order Write used.
                  TypeCodes.ReadInstance<BoolValue>(reader, out this.flags);

              TypeCodes.ReadInstance<ByteValue>(reader, out this.stats);

              TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.blob);

              TypeCodes.ReadInstance<ItemList<EntryPair>>(reader, out this.primaryEntries);

              this.route= (RouteKind) SerializableObject.ReadEnum<RouteKind>(reader);

              TypeCodes.ReadInstance<ItemList<EntryPair>>(reader, out this.secondaryEntries);

TypeCodes.ReadInstance<UInt32Value>(reader, out this.meta);
                // Kind becomes Loaded only after all seven fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // On any failure Kind is set to Faulted before rethrowing; fields read before the
                // failure keep their new values.
                this.Kind = PacketKind.Faulted;

                throw;
            }
        }

        #endregion
    }
}
