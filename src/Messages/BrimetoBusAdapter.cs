/*
 * Defines three fixed-layout binary records that derive from BinaryRecord: two with three
 * Int32Value fields and one with five PairRecord fields. Each record reports constant WireId,
 * PayloadSize and Version values. Write emits the fields in declaration order. Read pulls them
 * back in that same order through TypeCodes.ReadInto, then marks the record Loaded, or Faulted if
 * a read throws. Equality compares the fields one by one, and the == operators route null handling
 * into Equals, so the read order, the write order and the comparison order must stay aligned.
 */
namespace Messages
{
    using System;
    using System.IO;

	/// <summary>
	/// Marked Obsolete, so any code that uses this type gets a compiler warning; its layout and
	/// Version match PrimaryRecordV2, and only WireId tells the two apart.
	/// </summary>
	[Root]
	[Obsolete]
	class PrimaryRecordV1 : BinaryRecord
	{
		/// <summary>
		/// These fields are serialized in declaration order; Equals and Write call methods on them,
		/// so they must not be null.
		/// </summary>
		private Int32Value m_primary;
		private Int32Value m_secondary;
		private Int32Value m_tertiary;

		/// <summary>
		/// Starts every field at a zero value, so a default instance can be compared or written
		/// without a null dereference.
		/// </summary>
		public PrimaryRecordV1()
		{
			m_primary = new Int32Value(0);
			m_secondary = new Int32Value(0);
			m_tertiary = new Int32Value(0);
		}

		/// <summary>
		/// Assigns the arguments without checks, so a null argument only surfaces later, in Equals
		/// or Write.
		/// </summary>
		public PrimaryRecordV1(Int32Value primary, Int32Value secondary, Int32Value tertiary)
		{
			m_primary = primary;
			m_secondary = secondary;
			m_tertiary = tertiary;
		}

		public Int32Value Primary { get { return m_primary; } set { m_primary = value; } }

		public Int32Value Secondary { get { return m_secondary; } set { m_secondary = value; } }

		public Int32Value Tertiary { get { return m_tertiary; } set { m_tertiary = value; } }
		
		// required metadata 
		public override ushort WireId
		{
			// This constant is the value that separates V1 from V2 (6954), because their field
			// layout and Version of 27 are identical.
			get { return 6953; }
		}

		public override ushort PayloadSize
		{
			get { return 1; }
		}

		public override byte Version
		{
			get { return 27; }
		}

		#region HashCode Related Methods
		/// <summary>
		/// A constant hash stays consistent with the field-based Equals even after the setters
		/// change fields, but every instance then hashes alike and hashed collections must rely on
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Returns false for null, compares the fields only when the runtime type is exactly
		/// PrimaryRecordV1, and otherwise defers to the base implementation.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
            
			// An exact type test, not "is", so a derived type never takes the field-by-field path.
			if (obj.GetType() == typeof(PrimaryRecordV1))
			{
				PrimaryRecordV1 newObj = (PrimaryRecordV1)obj;
				// Stops at the first differing field; for example, records with fields (1,2,3) and
				// (1,5,3) fail at the secondary check and never reach tertiary.
				if (!m_primary.Equals(newObj.m_primary))
				{
					return false;
				}
				
				if (!m_secondary.Equals(newObj.m_secondary))
				{
					return false;
				}

                if (!m_tertiary.Equals(newObj.m_tertiary))
                {
                    return false;
                }

                return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}
		
		/// <summary>
		/// Both null gives true; a null left side gives false; otherwise Equals decides, and it
		/// returns false when only the right side is null.
		/// </summary>
		public static bool operator ==(PrimaryRecordV1 objA, PrimaryRecordV1 objB)
		{
			if (ReferenceEquals(objA, null) && ReferenceEquals(objB, null))
			{
				return true;
			}

			if (ReferenceEquals(objA, null))
			{
				return false;
			}

			return objA.Equals(objB);
		}
		
		/// <summary>
		/// Defined as the negation of ==, so the two operators cannot disagree.
		/// </summary>
		public static bool operator !=(PrimaryRecordV1 objA, PrimaryRecordV1 objB)
		{
			return ! (objA == objB);
		}
		#endregion

		#region Serialization and Deserialization methods
		/// <summary>
		/// Bytes for earlier fields stay in the stream if a later field's Write throws.
		/// </summary>
		public override void Write(System.IO.BinaryWriter outputData)
		{
			try
			{
				m_primary.Write(outputData);
				
				m_secondary.Write(outputData);

                m_tertiary.Write(outputData);
            }
			catch (Exception)
			{
				// The bare throw rethrows the original exception with its stack trace intact.
				throw;
			}
		}

		/// <summary>
		/// The expectedSize argument is not consulted; the record reads exactly three Int32Value
		/// items, in the order Write emitted them.
		/// </summary>
		public override void Read(System.IO.BinaryReader inputData, int expectedSize)
		{
			try
			{
                TypeCodes.ReadInto<Int32Value>(inputData, out m_primary);
                TypeCodes.ReadInto<Int32Value>(inputData, out m_secondary);
                TypeCodes.ReadInto<Int32Value>(inputData, out m_tertiary);
                // Set only after all three reads succeed, so Loaded means every field came from
                // the stream.
                this.Kind = PacketKind.Loaded;
            }
			catch (Exception)
			{
                // Marks the record Faulted before rethrowing, so a caller that catches the
                // exception can still see that the load failed.
                this.Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion
	}

    /// <summary>
    /// A twin of PrimaryRecordV1 with the same fields, order and Version, differing only in WireId;
    /// it is also Obsolete, so any use raises a compiler warning.
    /// </summary>
    [Obsolete]
    [Root]
    class PrimaryRecordV2 : BinaryRecord
    {
        private Int32Value m_primary;
        private Int32Value m_secondary;
        private Int32Value m_tertiary;

        public PrimaryRecordV2()
        {
            m_primary = new Int32Value(0);
            m_secondary = new Int32Value(0);
            m_tertiary = new Int32Value(0);
        }
        public PrimaryRecordV2(Int32Value primary, Int32Value secondary, Int32Value tertiary)
        {
            m_primary = primary;
            m_secondary = secondary;
            m_tertiary = tertiary;
        }
        public Int32Value Primary { get { return m_primary; } set { m_primary = value; } }

        public Int32Value Secondary { get { return m_secondary; } set { m_secondary = value; } }

        public Int32Value Tertiary { get { return m_tertiary; } set { m_tertiary = value; } }

        // required metadata 
        public override ushort WireId
        {
            // Must remain distinct from the V1 id, since nothing else in the layout separates the
            // two.
            get { return 6954; }
        }

        public override ushort PayloadSize
        {
            get { return 1; }
        }

        public override byte Version
        {
            get { return 27; }
        }

        #region HashCode Related Methods
        /// <summary>
        /// Same constant-hash scheme as V1: it agrees with Equals because equal records always
        /// share the value 0.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A V1 record with identical field values never reaches the field comparison here,
            // because the exact type differs.
            if (obj.GetType() == typeof(PrimaryRecordV2))
            {
                PrimaryRecordV2 newObj = (PrimaryRecordV2)obj;
                if (!m_primary.Equals(newObj.m_primary))
                {
                    return false;
                }

                if (!m_secondary.Equals(newObj.m_secondary))
                {
                    return false;
                }

                if (!m_tertiary.Equals(newObj.m_tertiary))
                {
                    return false;
                }

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        public static bool operator ==(PrimaryRecordV2 objA, PrimaryRecordV2 objB)
        {
            if (ReferenceEquals(objA, null) && ReferenceEquals(objB, null))
            {
                return true;
            }

            if (ReferenceEquals(objA, null))
            {
                return false;
            }

            return objA.Equals(objB);
        }

        public static bool operator !=(PrimaryRecordV2 objA, PrimaryRecordV2 objB)
        {
            return !(objA == objB);
        }
        #endregion

        #region Serialization and Deserialization methods
        public override void Write(System.IO.BinaryWriter outputData)
        {
            try
            {
                m_primary.Write(outputData);

                m_secondary.Write(outputData);

                m_tertiary.Write(outputData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write: primary, secondary, then tertiary; reordering either method alone would
        /// swap values on a round trip.
        /// </summary>
        public override void Read(System.IO.BinaryReader inputData, int expectedSize)
        {
            try
            {
                TypeCodes.ReadInto<Int32Value>(inputData, out m_primary);
                TypeCodes.ReadInto<Int32Value>(inputData, out m_secondary);
                TypeCodes.ReadInto<Int32Value>(inputData, out m_tertiary);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Not marked Obsolete; it chains five PairRecord values, and each field's own Write and
    /// ReadInto handle its nested layout.
    /// </summary>
    [Root]
    class ChainRecord : BinaryRecord
    {
        /// <summary>
        /// Five nested records, serialized and compared in the order primary, secondary, tertiary,
        /// quaternary, quinary.
        /// </summary>
        private PairRecord m_primary;
        private PairRecord m_secondary;
        private PairRecord m_tertiary;
        private PairRecord m_quaternary;
        private PairRecord m_quinary;

        /// <summary>
        /// Each field starts as a fresh PairRecord, so Equals and Write work on a default instance.
        /// </summary>
        public ChainRecord()
        {
            m_primary = new PairRecord();
            m_secondary = new PairRecord();
            m_tertiary = new PairRecord();
            m_quaternary = new PairRecord();
            m_quinary = new PairRecord();
        }

        public ChainRecord(PairRecord primary, PairRecord secondary, PairRecord tertiary, PairRecord quaternary, PairRecord quinary)
        {
            m_primary = primary;
            m_secondary = secondary;
            m_tertiary = tertiary;
            m_quaternary = quaternary;
            m_quinary = quinary;
        }

        public PairRecord Primary { get { return m_primary; } set { m_primary = value; } }

        public PairRecord Secondary { get { return m_secondary; } set { m_secondary = value; } }

        public PairRecord Tertiary { get { return m_tertiary; } set { m_tertiary = value; } }

        public PairRecord Quaternary { get { return m_quaternary; } set { m_quaternary = value; } }

        public PairRecord Quinary { get { return m_quinary; } set { m_quinary = value; } }

        // required metadata 
        public override ushort WireId
        {
            get { return 6964; }
        }

        public override ushort PayloadSize
        {
            get { return 64; }
        }

        public override byte Version
        {
            get { return 27; }
        }

        #region HashCode Related Methods
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares all five nested records through PairRecord.Equals, in field order, and stops at
        /// the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(ChainRecord))
            {
                ChainRecord newObj = (ChainRecord)obj;
                if (!m_primary.Equals(newObj.m_primary))
                {
                    return false;
                }

                if (!m_secondary.Equals(newObj.m_secondary))
                {
                    return false;
                }

                if (!m_tertiary.Equals(newObj.m_tertiary))
                {
                    return false;
                }

                if (!m_quaternary.Equals(newObj.m_quaternary))
                {
                    return false;
                }

                if (!m_quinary.Equals(newObj.m_quinary))
                {
                    return false;
                }

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Gives the same null rules as the other records: null == null is true, and a null on only
        /// one side is false.
        /// </summary>
        public static bool operator ==(ChainRecord objA, ChainRecord objB)
        {
            if (ReferenceEquals(objA, null) && ReferenceEquals(objB, null))
            {
                return true;
            }

            if (ReferenceEquals(objA, null))
            {
                return false;
            }

            return objA.Equals(objB);
        }

        public static bool operator !=(ChainRecord objA, ChainRecord objB)
        {
            return !(objA == objB);
        }
        #endregion

        #region Serialization and Deserialization methods
        /// <summary>
        /// Delegates to each nested record's Write, so the stream is the five PairRecord encodings
        /// concatenated in field order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter outputData)
        {
            try
            {
                m_primary.Write(outputData);

                m_secondary.Write(outputData);

                m_tertiary.Write(outputData);

                m_quaternary.Write(outputData);

                m_quinary.Write(outputData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the five nested records in the same order Write used; a failure partway through
        /// leaves the record Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader inputData, int expectedSize)
        {
            try
            {
                TypeCodes.ReadInto<PairRecord>(inputData, out m_primary);
                TypeCodes.ReadInto<PairRecord>(inputData, out m_secondary);
                TypeCodes.ReadInto<PairRecord>(inputData, out m_tertiary);
                TypeCodes.ReadInto<PairRecord>(inputData, out m_quaternary);
                TypeCodes.ReadInto<PairRecord>(inputData, out m_quinary);
                // Reached only when all five nested reads complete.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
