/*
 * Combines a TripleRecord3 and a preferences ByteValue into a serializable record with type id
 * 3592, and ProfileCollection holds these records in its list. Write emits info before
 * preferences, and Read takes them in the same order, so the two methods must change together.
 * Read sets Kind to Loaded, or to Faulted before rethrowing after any failure.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class ProfileRecord2 : SerializableValue
    {
		public const ushort ProfileRecordId = 3592;

		private TripleRecord3 info;

		private ByteValue preferences;

		public ProfileRecord2()
		{
			this.info = new TripleRecord3();
			this.preferences = new ByteValue();
		}

		/// <summary>
		/// Stores both references unchecked. Equals and Write need them to be non-null.
		/// </summary>
		public ProfileRecord2(TripleRecord3 info, ByteValue preferences)
		{
			this.info = info;
			this.preferences = preferences;
		}

		public TripleRecord3 Info
		{
			get
			{
				return this.info;
			}
			set
			{
				this.info = value;
			}
		}

		public ByteValue Preferences
		{
			get
			{
				return this.preferences;
			}
			set
			{
				this.preferences = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return ProfileRecordId;
			}
		}

		/// <summary>
		/// A constant 0, so instances that Equals calls equal always hash alike.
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
			if (obj.GetType() == typeof(ProfileRecord2))
			{
				ProfileRecord2 other = (ProfileRecord2)obj;
				// Calls TripleRecord3.Equals and then ByteValue.Equals, stopping at the first
				// difference.
				if (!this.info.Equals(other.info))
				{
					return false;
				}
				if (!this.preferences.Equals(other.preferences))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(ProfileRecord2 a, ProfileRecord2 b)
		{
			// The object casts bypass this operator. Two nulls are equal, and a lone null a is
			// not.
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator !=(ProfileRecord2 a, ProfileRecord2 b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.info.Write(writer);
				this.preferences.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<TripleRecord3>(reader, out this.info);
				TypeCodes.ReadInto<ByteValue>(reader, out this.preferences);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
