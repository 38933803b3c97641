/*
 * Holds one record made of a ReadingRecord header, a PageMode, a 32-bit value and a flag, and
 * moves it to and from a binary stream. Write emits header, mode, number and flag in that order,
 * and Read consumes them in the same order, so the two methods together define the wire layout.
 * Read reports completion through Kind: Loaded on success and Faulted on any exception, which is
 * then rethrown. Equality needs the exact runtime type and matching fields, and == settles null
 * operands before calling Equals.
 */
namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    [Data]
    internal class PageCache: SerializableValue
    {
        private ReadingRecord header;
        private PageMode mode;
        private UInt32Value meta;
        private BoolValue flags;

        #region public section

        /// <summary>
		/// Constant value that says what is the unique type identifier for this class.
		/// </summary>
        public const ushort TypeMarker= 65285;

        /// <summary>
		/// Constructor.
		/// </summary>
        public PageCache()
        {
            this.header= new ReadingRecord();
            // The mode starts at the enum's Value0 member; being an enum, it can never be null.
            this.mode= PageMode.Value0;
            this.meta = new UInt32Value();
            // The flag is built explicitly as false, while the numeric value uses its
            // parameterless constructor.
            this.flags = new BoolValue(false);

            return;
        }


        /// <summary>
		/// Constructor.
		/// </summary>
        public PageCache (ReadingRecord header, PageMode mode, UInt32Value meta, BoolValue flags)
        {

            // Arguments are stored as given with no null check; a null header, number or flag
            // makes Write or Equals throw when it reaches that field.
            this.header= header;

            this.mode= mode;
            this.meta = meta;
            this.flags= flags;
            return;

        }



        public ReadingRecord Header
        {
            get
            {
                return this.header;
            }

            set
            {
                this.header= value;
            }
        }

        public PageMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode= value;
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

        public BoolValue Flags
        {
            get
            {
                return this.flags;
            }

            set
            {
                this.flags = value;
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
        /// Returns one constant for every instance, so instances that Equals treats as equal always
        /// share a hash code.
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
            // Only an object whose runtime type is exactly PageCache gets the field comparison;
            // anything else falls through to base.Equals.
            if (obj.GetType() == typeof(PageCache))
            {
                mismatch= 0;
            }
            else
            {
                mismatch= 1;
            }

            if (mismatch ==0)
            {
PageCache other= (PageCache) obj;

                    // Fields are compared in declaration order and the first mismatch returns
                    // false; the flag alone uses IsEqualTo.
                    if ((!this.header.Equals(other.header) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.mode.Equals(other.mode) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.meta.Equals(other.meta) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.flags.IsEqualTo(other.flags) ? 0 : 1) == 0)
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

		public static bool operator ==(PageCache left, PageCache right)
        {

            // Two nulls are equal and a null left with a non-null right is not; otherwise Equals
            // decides, and it returns false for a null right.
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
        public static bool operator !=(PageCache left, PageCache right)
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
                // The header writes its whole encoding first, so the mode, number and flag always
                // follow it in the stream.
                this.header.Write(writer);

                // The enum has no Write of its own and goes through the shared helper.
                SerializableObject.WriteEnum<PageMode>(this.mode, writer);

                this.meta.Write(writer);

                this.flags.Write(writer);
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
                // The reads must keep Write's order: header, mode, number, flag.
                TypeCodes.ReadInstance<ReadingRecord>(reader, out this.header);

                this.mode= (PageMode)SerializableObject.ReadEnum<PageMode>(reader);

                TypeCodes.ReadInstance<UInt32Value>(reader, out this.meta);

                TypeCodes.ReadInstance<BoolValue>(reader, out this.flags);
                // Kind becomes Loaded only after all four fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind is marked Faulted before rethrowing; fields read before the failure keep
                // their new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
