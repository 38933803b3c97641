using System;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Record 0x2501.
	/// </summary>
	[Brimeto.Types.Data]
	internal class RecordBundle : SerializableValue
	{
		/// <summary>
		/// 9473 is 0x2501, the record number given in the summary above; it is reported through
		/// TypeId and must stay unique among record types.
		/// </summary>
		public const ushort RecordTypeCode = 9473;

		/// <summary>
		/// Return the type id for the type.
		/// </summary>
		public override ushort TypeId { get { return RecordTypeCode; } }

		private Int32Value m_header;
		private Int32Value m_footer;
		private ObservationRecord m_meta;
		private BoolValue m_criteria;
		private ZoneKind m_handle;
		private DoubleValue m_primary;
		private DoubleValue m_secondary;
		private DoubleValue m_tertiary;
		private DoubleValue m_quaternary;

		/// <summary>
		/// Every field starts as a fresh default value, so Equals and Write can run on a new
		/// instance without meeting null.
		/// </summary>
		public RecordBundle()
		{
			m_header = new Int32Value();
			m_footer = new Int32Value();
			m_meta = new ObservationRecord();
			m_criteria = new BoolValue();
			m_handle = default(ZoneKind);
			m_primary = new DoubleValue();
			m_secondary = new DoubleValue();
			m_tertiary = new DoubleValue();
			m_quaternary = new DoubleValue();
		}

		/// <param name="header">Header value</param>
		/// <param name="footer">Footer value</param>
		/// <param name="meta">Observation record</param>
		/// <param name="criteria">Criteria flag</param>
		/// <param name="handle">Zone kind</param>
		/// <param name="primary">Primary value</param>
		/// <param name="secondary">Secondary value</param>
		/// <param name="tertiary">Tertiary value</param>
		/// <param name="quaternary">Quaternary value</param>
		public RecordBundle(
			Int32Value header,
			Int32Value footer,
			ObservationRecord meta,
			BoolValue criteria,
			ZoneKind handle,
			DoubleValue primary,
			DoubleValue secondary,
			DoubleValue tertiary,
			DoubleValue quaternary)
		{
			// The arguments are stored as given, not copied, so the caller and this record share
			// the same value objects.
			m_header = header;
			m_footer = footer;
			m_meta = meta;
			m_criteria = criteria;
			m_handle = handle;
			m_primary = primary;
			m_secondary = secondary;
			m_tertiary = tertiary;
			m_quaternary = quaternary;
		}

		public Int32Value Header
		{
			get { return m_header; }
			set { m_header = value; }
		}

		public Int32Value Footer
		{
			get { return m_footer; }
			set { m_footer = value; }
		}

		public ObservationRecord Meta
		{
			get { return m_meta; }
			set { m_meta = value; }
		}

		public BoolValue Criteria
		{
			get { return m_criteria; }
			set { m_criteria = value; }
		}

		public ZoneKind Handle
		{
			get { return m_handle; }
			set { m_handle = value; }
		}

		public DoubleValue Primary
		{
			get { return m_primary; }
			set { m_primary = value; }
		}

		public DoubleValue Secondary
		{
			get { return m_secondary; }
			set { m_secondary = value; }
		}

		public DoubleValue Tertiary
		{
			get { return m_tertiary; }
			set { m_tertiary = value; }
		}

		public DoubleValue Quaternary
		{
			get { return m_quaternary; }
			set { m_quaternary = value; }
		}

		/// <summary>
		/// Calculates the hashcode for an object.
		/// </summary>
		/// <returns>hash code</returns>
		public override Int32 GetHashCode()
		{
			// Every instance hashes to the same value, which keeps equal records on equal hash
			// codes however the fields compare.
			return 0;
		}

		public override bool Equals(object rhs)
		{
			if (rhs == null)
			{
				return false;
			}

			// The exact runtime type is compared, so a subclass instance is not compared field by
			// field and falls through to the base comparison.
			if (rhs.GetType() != typeof(RecordBundle))
			{
				return base.Equals(rhs);
			}
			else
			{
				RecordBundle other = (RecordBundle)rhs;
				if (!m_header.Equals(other.m_header)) return false;
				if (!m_footer.Equals(other.m_footer)) return false;
				if (!m_meta.Equals(other.m_meta)) return false;
				// The flag is compared with IsEqualTo while the other fields use Equals.
				if (!m_criteria.IsEqualTo(other.m_criteria)) return false;
				if (!m_handle.Equals(other.m_handle)) return false;
				if (!m_primary.Equals(other.m_primary)) return false;
				if (!m_secondary.Equals(other.m_secondary)) return false;
				if (!m_tertiary.Equals(other.m_tertiary)) return false;
				if (!m_quaternary.Equals(other.m_quaternary)) return false;
			}

			return true;
		}

		/// <summary>
		/// Return true if the objects are equal
		/// </summary>
		/// <param name="lhs">A left hand side object</param>
		/// <param name="rhs">A right hand side object</param>
		/// <returns>true if the objects are equal</returns>
		public static bool operator ==(RecordBundle lhs, RecordBundle rhs)
		{
			// Casting to object avoids calling this operator again; two nulls are equal, and a
			// null left side is unequal to any record.
			if (((object)lhs == null) && ((object)rhs == null))
			{
				return true;
			}

			if ((object)lhs == null)
			{
				return false;
			}

            // A null right side reaches Equals, which returns false.
            return lhs.Equals(rhs);
		}

		/// <summary>
		/// Return true if the objects are different
		/// </summary>
		/// <param name="lhs">A left hand side object.</param>
		/// <param name="rhs">A right hand side object.</param>
		/// <returns>true if the objects differ</returns>
		public static bool operator !=(RecordBundle lhs, RecordBundle rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Saves the record to the stream
		/// </summary>
		/// <param name="writer">Binary writer to save data</param>
		public override void Write(BinaryWriter writer)
		{
			// The order here is the wire layout and must match Read step for step; reordering,
			// adding or removing a field changes the format.
			try
			{
				m_header.Write(writer);
				m_footer.Write(writer);
				m_meta.Write(writer);
				m_criteria.Write(writer);
				// The enum has no Write of its own, so it goes through the shared enum helper.
				SerializableObject.WriteEnum<ZoneKind>(m_handle, writer);
				m_primary.Write(writer);
				m_secondary.Write(writer);
				m_tertiary.Write(writer);
				m_quaternary.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Loads the record from a data reader.
		/// </summary>
		/// <param name="reader">A binary reader which is pointing to the record being loaded.</param>
		/// <param name="version">A data format version number.</param>
        public override void Read(BinaryReader reader, Int32 version)
        {
			// Fields are read in exactly the order Write emits them.
			try
			{
				TypeCodes.ReadInstance<Int32Value>(reader, out m_header);
				TypeCodes.ReadInstance<Int32Value>(reader, out m_footer);
				TypeCodes.ReadInstance<ObservationRecord>(reader, out m_meta);
				TypeCodes.ReadInstance<BoolValue>(reader, out m_criteria);
				m_handle = (ZoneKind)SerializableObject.ReadEnum<ZoneKind>(reader);
				TypeCodes.ReadInstance<DoubleValue>(reader, out m_primary);
				TypeCodes.ReadInstance<DoubleValue>(reader, out m_secondary);
				TypeCodes.ReadInstance<DoubleValue>(reader, out m_tertiary);
				TypeCodes.ReadInstance<DoubleValue>(reader, out m_quaternary);
				// The record is marked loaded only after the last field has been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failed read leaves the fields read so far in place, marks the record faulted
				// and passes the exception on.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
