/*
 * Wraps a list of ProfileRecord2 entries as a serializable message with type id 3593. The list is
 * written and read as a single ItemList. Read sets Kind to Loaded on success, or to Faulted before
 * rethrowing. The Records property converts between the list and an array.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class ProfileCollection : SerializableValue
    {
		public const ushort ProfileCollectionId = 3593;

		private ItemList<ProfileRecord2> records;

		public ProfileCollection()
		{
			this.records = new ItemList<ProfileRecord2>();
		}

		/// <summary>
		/// Keeps the supplied list reference. It must not be null, because Equals and Write use it.
		/// </summary>
		public ProfileCollection(ItemList<ProfileRecord2> records)
		{
			this.records = records;
		}

		public ProfileRecord2[] Records
		{
			get
			{
				return (ProfileRecord2[])this.records;
			}
			set
			{
				this.records = (ItemList<ProfileRecord2>)value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return ProfileCollectionId;
			}
		}

		/// <summary>
		/// Returns 0 for every instance, which is consistent with Equals in all cases.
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
			if (obj.GetType() == typeof(ProfileCollection))
			{
				ProfileCollection other = (ProfileCollection)obj;
				// Equality rests entirely on IsEqualTo over the two record lists.
				if (!this.records.IsEqualTo(other.records))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(ProfileCollection a, ProfileCollection b)
		{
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

		public static bool operator !=(ProfileCollection a, ProfileCollection b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.records.Write(writer);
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
				TypeCodes.ReadInto<ItemList<ProfileRecord2>>(reader, out this.records);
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
