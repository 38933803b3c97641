/*
 * Carries one WrappedValue as a binary record with wire id 6955 and a PayloadSize of 2. Write
 * delegates to the value's own Write, and Read replaces the value through TypeCodes.ReadInto,
 * setting Kind to Loaded, or to Faulted before rethrowing. Two records of this exact type are
 * equal when their values are equal.
 */
namespace Messages {
	[Root]
	internal class SingleRecord : BinaryRecord
	{
		public SingleRecord()
		{
			// A new WrappedValue gives Write and Equals a target before any Read.
			this.record = new WrappedValue();
		}

		public SingleRecord(WrappedValue record)
		{
			this.record = record;
		}

		public WrappedValue Record
		{
			get
			{
				return this.record;
			}
			set
			{
				this.record = value;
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
				return 2;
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
			// Any instance hashes to 0, which stays consistent with Equals.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(SingleRecord))
			{
				return base.Equals(obj);
			}
			SingleRecord other = (SingleRecord)obj;
			return this.record.Equals(other.record);
		}

		public static bool operator ==(SingleRecord left, SingleRecord right)
		{
			// Traced: (null, null) is true, (null, r) is false, and (r, null) reaches Equals,
			// which returns false.
			if ((object)left != null || (object)right == null)
			{
				return (object)left == null || left.Equals(right);
			}
			return false;
		}

		public static bool operator !=(SingleRecord left, SingleRecord right)
		{
			return !(left == right);
		}

		public override void Write(global::System.IO.BinaryWriter writer)
		{
			try
			{
				this.record.Write(writer);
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
				TypeCodes.ReadInto<WrappedValue>(reader, out this.record);
			}
			catch (global::System.Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
			this.Kind = PacketKind.Loaded;
		}

		private WrappedValue record;

		public const ushort TypeId = 6955;
	}
}
