/*
 * Carries three lists of DoubleValue values as one serializable message with type id 3595. Write
 * emits the first, second and third list in that order, and Read consumes them in that same order.
 * Read marks Kind as Loaded on success, or as Faulted before rethrowing. The public properties
 * expose each list as a DoubleValue array through explicit conversions to and from ItemList.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class MeasureGroups : SerializableValue
    {
		public const ushort MeasureGroupsId = 3595;

		private ItemList<DoubleValue> firstGroup;

		private ItemList<DoubleValue> secondGroup;

		private ItemList<DoubleValue> thirdGroup;

		public MeasureGroups()
		{
			this.firstGroup = new ItemList<DoubleValue>();
			this.secondGroup = new ItemList<DoubleValue>();
			this.thirdGroup = new ItemList<DoubleValue>();
		}

		/// <summary>
		/// Keeps the given list references. None may be null, because Equals and Write use each
		/// one.
		/// </summary>
		public MeasureGroups(ItemList<DoubleValue> firstGroup, ItemList<DoubleValue> secondGroup, ItemList<DoubleValue> thirdGroup)
		{
			this.firstGroup = firstGroup;
			this.secondGroup = secondGroup;
			this.thirdGroup = thirdGroup;
		}

		/// <summary>
		/// Both directions go through explicit conversions, so callers see an array while the
		/// ItemList form is what gets compared and serialized.
		/// </summary>
		public DoubleValue[] FirstGroup
		{
			get
			{
				return (DoubleValue[])this.firstGroup;
			}
			set
			{
				this.firstGroup = (ItemList<DoubleValue>)value;
			}
		}

		public DoubleValue[] SecondGroup
		{
			get
			{
				return (DoubleValue[])this.secondGroup;
			}
			set
			{
				this.secondGroup = (ItemList<DoubleValue>)value;
			}
		}

		public DoubleValue[] ThirdGroup
		{
			get
			{
				return (DoubleValue[])this.thirdGroup;
			}
			set
			{
				this.thirdGroup = (ItemList<DoubleValue>)value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return MeasureGroupsId;
			}
		}

		/// <summary>
		/// A constant hash, so equal instances always share a hash code.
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
			if (obj.GetType() == typeof(MeasureGroups))
			{
				MeasureGroups other = (MeasureGroups)obj;
				// Lists are compared with IsEqualTo rather than Equals, and the first list that
				// differs ends the check.
				if (!this.firstGroup.IsEqualTo(other.firstGroup))
				{
					return false;
				}
				if (!this.secondGroup.IsEqualTo(other.secondGroup))
				{
					return false;
				}
				if (!this.thirdGroup.IsEqualTo(other.thirdGroup))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MeasureGroups a, MeasureGroups b)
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

		public static bool operator !=(MeasureGroups a, MeasureGroups b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.firstGroup.Write(writer);
				this.secondGroup.Write(writer);
				this.thirdGroup.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			// Each ReadInto call reads one list, and Kind becomes Loaded only after all three
			// succeed.
			try
			{
				TypeCodes.ReadInto<ItemList<DoubleValue>>(reader, out this.firstGroup);
				TypeCodes.ReadInto<ItemList<DoubleValue>>(reader, out this.secondGroup);
				TypeCodes.ReadInto<ItemList<DoubleValue>>(reader, out this.thirdGroup);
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
