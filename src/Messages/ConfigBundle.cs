using System;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Record 0x2502.
	/// </summary>
	[Brimeto.Types.Data]
	internal class ConfigBundle : SerializableValue
	{
		/// <summary>
		/// 9474 is 0x2502, the record number given in the summary above, reported through TypeId.
		/// </summary>
		public const ushort BundleTypeCode = 9474;

		/// <summary>
		/// Return the type id for the type.
		/// </summary>
		public override ushort TypeId { get { return BundleTypeCode; } }

		private UInt32Value m_origin;
		private ByteValue m_extent;
		private UInt32Value m_start;
		private UInt32Value m_finish;

		/// <summary>
		/// Default values keep Equals and Write free of null fields on a new instance.
		/// </summary>
		public ConfigBundle()
		{
			m_origin = new UInt32Value();
			m_extent = new ByteValue();
			m_start = new UInt32Value();
			m_finish = new UInt32Value();
		}


		/// <param name="origin">Origin value</param>
		/// <param name="extent">Extent value</param>
		/// <param name="start">Start value</param>
		/// <param name="finish">Finish value</param>
		public ConfigBundle(
			UInt32Value origin,
			ByteValue extent,
			UInt32Value start,
			UInt32Value finish)
		{
			// The given value objects are stored directly and remain shared with the caller.
			m_origin = origin;
			m_extent = extent;
			m_start = start;
			m_finish = finish;
		}

		public UInt32Value Origin
		{
			get { return m_origin; }
			set { m_origin = value; }
		}

		public ByteValue Extent
		{
			get { return m_extent; }
			set { m_extent = value; }
		}

		public UInt32Value Start
		{
			get { return m_start; }
			set { m_start = value; }
		}

		public UInt32Value Finish
		{
			get { return m_finish; }
			set { m_finish = value; }
		}

		/// <summary>
		/// Calculates the hashcode for an object.
		/// </summary>
		/// <returns>hash code</returns>
		public override Int32 GetHashCode()
		{
			// A constant hash keeps equal records on equal hash codes.
			return 0;
		}

		public override bool Equals(object rhs)
		{
			if (rhs == null)
			{
				return false;
			}

			// Only an exact ConfigBundle is compared field by field; any other type goes to the
			// base comparison.
			if (rhs.GetType() != typeof(ConfigBundle))
			{
				return base.Equals(rhs);
			}
			else
			{
				ConfigBundle other = (ConfigBundle)rhs;
				if (!m_origin.Equals(other.m_origin)) return false;
				if (!m_extent.Equals(other.m_extent)) return false;
				if (!m_start.Equals(other.m_start)) return false;
				if (!m_finish.Equals(other.m_finish)) return false;
			}

			return true;
		}

		/// <summary>
		/// Return true if the objects are equal
		/// </summary>
		/// <param name="lhs">A left hand side object</param>
		/// <param name="rhs">A right hand side object</param>
		/// <returns>true if the objects are equal</returns>
		public static bool operator ==(ConfigBundle lhs, ConfigBundle rhs)
		{
			// Casting to object keeps the null checks from calling this operator again; two nulls
			// compare equal.
			if (((object)lhs == null) && ((object)rhs == null))
			{
				return true;
			}

			if ((object)lhs == null)
			{
				return false;
			}

            return lhs.Equals(rhs);
		}

		/// <summary>
		/// Return true if the objects are different
		/// </summary>
		/// <param name="lhs">A left hand side object.</param>
		/// <param name="rhs">A right hand side object.</param>
		/// <returns>true if the objects differ</returns>
		public static bool operator !=(ConfigBundle lhs, ConfigBundle rhs)
		{
			return !(lhs == rhs);
		}



		/// <summary>
		/// Saves the record to the stream
		/// </summary>
		/// <param name="writer">Binary writer to save data</param>
		public override void Write(BinaryWriter writer)
		{
			// This order is the wire layout and must stay in step with Read.
			try
			{
				m_origin.Write(writer);
				m_extent.Write(writer);
				m_start.Write(writer);
				m_finish.Write(writer);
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
			// Fields are read in the same order Write emits them.
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out m_origin);
				TypeCodes.ReadInstance<ByteValue>(reader, out m_extent);
				TypeCodes.ReadInstance<UInt32Value>(reader, out m_start);
				TypeCodes.ReadInstance<UInt32Value>(reader, out m_finish);
				// The record is marked loaded only once all four fields have been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the record is marked faulted and the exception is passed on.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
