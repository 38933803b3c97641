/*
 * Carries two MeasureRange values, first and second, as a binary record with wire id 6936. The
 * type is marked Obsolete. Write emits first and then second, and Read fills them through
 * TypeCodes.ReadInto in the same order, so the two sequences must stay in step or the values swap
 * on a round trip. Read sets Kind to Loaded on success, or to Faulted before rethrowing a failure.
 */
namespace Messages {
	[global::System.Obsolete]
	[Root]
	internal class PairRecord3 : BinaryRecord
	{
		public PairRecord3()
		{
			// Both fields start as fresh MeasureRange instances, so Write and Equals have values
			// to work on before any Read.
			this.first = new MeasureRange();
			this.second = new MeasureRange();
		}

		public PairRecord3(MeasureRange first, MeasureRange second)
		{
			this.first = first;
			this.second = second;
		}

		public MeasureRange First
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}

		public MeasureRange Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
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
			// Returns 0 for any instance, so equal pairs share a hash code.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() != typeof(PairRecord3))
			{
				return base.Equals(obj);
			}
			PairRecord3 other = (PairRecord3)obj;
			// Both parts must match position by position; once first differs, && skips the
			// comparison of second.
			return this.first.Equals(other.first) && this.second.Equals(other.second);
		}

		public static bool operator ==(PairRecord3 left, PairRecord3 right)
		{
			// Both null gives true, a null left with a non-null right gives false, and otherwise
			// left.Equals decides.
			if ((object)left != null || (object)right == null)
			{
				return (object)left == null || left.Equals(right);
			}
			return false;
		}

		public static bool operator !=(PairRecord3 left, PairRecord3 right)
		{
			return !(left == right);
		}

		public override void Write(global::System.IO.BinaryWriter writer)
		{
			try
			{
				this.first.Write(writer);
				this.second.Write(writer);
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
				TypeCodes.ReadInto<MeasureRange>(reader, out this.first);
				TypeCodes.ReadInto<MeasureRange>(reader, out this.second);
			}
			catch (global::System.Exception)
			{
				// Kind is marked Faulted even if first was read and only second failed, so the
				// record is not treated as loaded.
				this.Kind = PacketKind.Faulted;
				throw;
			}
			this.Kind = PacketKind.Loaded;
		}

		private MeasureRange first;

		private MeasureRange second;

		public const ushort TypeId = 6936;
	}
}
