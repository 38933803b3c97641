/*
 * Holds a list of ScoreRangePair values as a binary record whose wire id is the constant 6938.
 * Write hands the list to its own Write method, and Read fills it back through TypeCodes.ReadInto,
 * setting Kind to Loaded on success or Faulted on failure. Equality between two records compares
 * their lists with IsEqualTo.
 */
namespace Messages {
	[Root]
	internal class ItemBatchA : BinaryRecord
	{
		public ItemBatchA()
		{
			// Starts with an empty list, so Write and Equals have an object to call into before
			// any Read.
			this.items = new ItemList<ScoreRangePair>();
		}

		public ItemBatchA(ItemList<ScoreRangePair> items)
		{
			this.items = items;
		}

		public ScoreRangePair[] Items
		{
			get
			{
				return (ScoreRangePair[])this.items;
			}
			set
			{
				this.items = (ItemList<ScoreRangePair>)value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return TypeId;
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
				return 27;
			}
		}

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
			if (obj.GetType() != typeof(ItemBatchA))
			{
				return base.Equals(obj);
			}
			ItemBatchA other = (ItemBatchA)obj;
			return this.items.IsEqualTo(other.items);
		}

		public static bool operator ==(ItemBatchA left, ItemBatchA right)
		{
			// Two nulls give true, and a null left with a non-null right gives false; a non-null
			// left defers to Equals, which returns false for a null right.
			if ((object)left != null || (object)right == null)
			{
				return (object)left == null || left.Equals(right);
			}
			return false;
		}

		public static bool operator !=(ItemBatchA left, ItemBatchA right)
		{
			return !(left == right);
		}

		public override void Write(global::System.IO.BinaryWriter writer)
		{
			try
			{
				this.items.Write(writer);
			}
			catch (global::System.Exception)
			{
				throw;
			}
		}

		public override void Read(global::System.IO.BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this.items);
			}
			catch (global::System.Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
			this.Kind = PacketKind.Loaded;
		}

		private ItemList<ScoreRangePair> items;

		public const ushort TypeId = 6938;
	}
}
