namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Types;

    /// <summary>
    /// Binary record with type code 65287 holding one ASCII key and one ASCII value.
    /// </summary>
    [Data]
    internal class EntryPair: SerializableValue
    {
        private AsciiStringValue entryKey;
        private AsciiStringValue entryValue;

        #region public section

        /// <summary>
		/// Constant value that says what is the unique type identifier for this class.
		/// </summary>
        public const ushort TypeMarker= 65287;

        /// <summary>
		/// Constructor.
		/// </summary>
        public EntryPair()
        {
            // Both strings get non-null defaults so Equals and Write can dereference them
            // directly.
            this.entryKey= new AsciiStringValue();

            this.entryValue= new AsciiStringValue();
        }


        /// <summary>
		/// Constructor.
		/// </summary>
        public EntryPair (AsciiStringValue key, AsciiStringValue value)
        {

            // Arguments are stored without a null check; a null key or value makes Equals and
            // Write throw later.
            this.entryKey= key;

            this.entryValue= value;

        }



        public AsciiStringValue Key
        {
            get
            {
                return this.entryKey;
            }
            set
            {
                this.entryKey= value;
            }
        }

        public AsciiStringValue Value
        {
            get
            {
                return this.entryValue;
            }
            set
            {
                this.entryValue= value;
            }
        }

        public override ushort TypeId
        {
            get
            {
                return TypeMarker;
            }
        }

        #region Standard Messages

        /// <summary>
        /// A constant hash keeps equal pairs hashing alike despite mutable fields, but every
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
            // An exact type match is required, so subclasses never compare equal.
            if (obj.GetType() == typeof(EntryPair))
            {
                mismatch= 0;
            }
            else
            {
                mismatch= 1;
            }

            if (mismatch == 0)
            {
EntryPair other= (EntryPair) obj;

                    // Key and value are both compared; two pairs with the same key but different
                    // values are unequal.
                    if ((!this.entryKey.Equals(other.entryKey) ? 0 : 1) == 0)
                    {
                        return false;
                    }
                    if ((!this.entryValue.Equals(other.entryValue) ? 0 : 1) == 0)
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

		public static bool operator ==(EntryPair left, EntryPair right)
        {

            // Two null references are equal; a null left with a non-null right returns false
            // below.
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
		public static bool operator !=(EntryPair left, EntryPair right)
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
                // The key is written before the value, and Read expects the same order.
                this.entryKey.Write(writer);

                this.entryValue.Write(writer);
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
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.entryKey);

                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.entryValue);
                // Kind is set to Loaded only after both strings have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failed read marks the pair Faulted before rethrowing.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
