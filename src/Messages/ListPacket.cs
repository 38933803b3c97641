/*
 * Carries two ItemList<DoubleValue> sequences as message 3595 and exposes them as DoubleValue
 * arrays. Write emits the first list and then the second, and Read reads them back in that order
 * through TypeCodes.ReadInto, setting Kind to Loaded or Faulted. Equality compares both lists with
 * ItemList's IsEqualTo rather than Equals.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class ListPacket : BinaryRecord
	{

		#region Field Declarations

		private ItemList<DoubleValue> firstList;
		private ItemList<DoubleValue> secondList;

		public const ushort ListMessageId = 3595;

		#endregion

		#region Constructors

		public ListPacket()
		{
			// Default construction starts with two separately constructed lists rather than null,
			// so Write and Equals have objects to call on.
			this.firstList = new ItemList<DoubleValue>();
			this.secondList = new ItemList<DoubleValue>();
		}

		public ListPacket(ItemList<DoubleValue> firstList, ItemList<DoubleValue> secondList)
		{
			this.firstList = firstList;
			this.secondList = secondList;
		}
		#endregion

		#region Class Properties

		public DoubleValue[] FirstList
		{
			get
			{
				// The cast invokes ItemList's explicit conversion to an array, so callers see a
				// DoubleValue[] rather than the list itself; the setter converts back the other
				// way.
				return (DoubleValue[])this.firstList;
			}
			set
			{
				this.firstList = (ItemList<DoubleValue>)value;
			}
		}

		public DoubleValue[] SecondList
		{
			get
			{
				return (DoubleValue[])this.secondList;
			}
			set
			{
				this.secondList = (ItemList<DoubleValue>)value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return ListMessageId;
			}
		}

		public override ushort PayloadSize
		{
			get
			{
				return 1;
			}
		}

		public override byte Version
		{
			get
			{
				return 14;
			}
		}
		#endregion

		#region Methods

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(ListPacket))
			{

				ListPacket other = (ListPacket)obj;
				// A mismatch in the first list returns before the second list is checked.
				if (this.firstList.IsEqualTo(other.firstList) == false) return false;
				if (this.secondList.IsEqualTo(other.secondList) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(ListPacket left, ListPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(ListPacket left, ListPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.firstList.Write(writer);
			this.secondList.Write(writer);

		}
		catch (Exception ex)
		{
			throw;
		}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<DoubleValue>>(reader, out this.firstList);
				TypeCodes.ReadInto<ItemList<DoubleValue>>(reader, out this.secondList);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception ex)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

	}
}
