namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    /// <summary>
    /// Binary record with type code 65284: a 32-bit value, an ASCII string and a list of PageCache
    /// records.
    /// </summary>
    [Data]
    internal class PageGroup: SerializableValue
    {
        private UInt32Value meta;
        private AsciiStringValue blob;
        private ItemList<PageCache> pages;

        #region public section

        /// <summary>
		/// Constant value that says what is the unique type identifier for this class.
		/// </summary>
        public const ushort TypeMarker= 65284;

        /// <summary>
		/// Constructor.
		/// </summary>
        public PageGroup()
        {
            this.meta= new UInt32Value();
            this.blob = new AsciiStringValue();
            this.pages = new ItemList<PageCache>();

            return;
        }


        /// <summary>
		/// Constructor.
		/// </summary>
        public PageGroup (UInt32Value meta, AsciiStringValue blob, ItemList<PageCache> pages)
        {

            this.meta= meta;

            this.blob= blob;
            // The list is stored by reference, so later changes made through it by the caller show
            // up in this record.
            this.pages = pages;

            return;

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

        /// <summary>
        /// Converts between the stored ItemList and a plain array through casts on every get and
        /// set.
        /// </summary>
        public PageCache[] Pages
        {
            get
            {
                return (PageCache[]) this.pages;
            }
            set
            {
                this.pages= (ItemList<PageCache>) value;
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
        /// A constant hash keeps equal records hashing alike despite mutable fields, but every
        /// instance shares one bucket.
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
            if (obj.GetType() == typeof(PageGroup))
            {
                mismatch= 0;
            }
            else
            {
                mismatch= 1;
            }

            if (mismatch == 0)
            {
PageGroup other= (PageGroup) obj;

                    if ((!this.meta.Equals(other.meta) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.blob.Equals(other.blob) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    // The page lists are compared through the list's own c method rather than
                    // Equals.
                    if ((!this.pages.IsEqualTo(other.pages) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    return true;
            }

				// Reached only when the types differ, where the base comparison decides.
				return base.Equals(obj);
        }

        /// <summary>
		/// Standard Message.
		/// Returns a flag indicating whether the value of method arguments is the same as of this object.
		/// </summary>

		public static bool operator ==(PageGroup left, PageGroup right)
        {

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
		public static bool operator !=(PageGroup left, PageGroup right)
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
            // Field order is the wire layout and must match Read; the page list is written with
            // its own d method.
            try
            {
        this.meta.Write(writer);

            this.blob.Write(writer);
            this.pages.Write(writer);
            }
            catch (Exception)
            {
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
            TypeCodes.ReadInstance<UInt32Value>(reader, out this.meta);

            TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.blob);

            // The page list is read last, the same position it is written in.
            TypeCodes.ReadInstance<ItemList<PageCache>>(reader, out this.pages);
            this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failed read marks the record Faulted before rethrowing.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
