/*
 * Holds a start and an end DoubleValue as a serializable message with type id 3596. Write emits
 * start then end, and Read must take them in that same order. Read sets Kind to Loaded, or to
 * Faulted before rethrowing on failure. No relation between start and end is enforced.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class MeasureRange : SerializableValue
    {
		public const ushort MeasureRangeId = 3596;

		private DoubleValue start;

		private DoubleValue end;

		/// <summary>
		/// Unlike the other messages here, the defaults are built with an explicit 0.0 value.
		/// </summary>
		public MeasureRange()
		{
			this.start = new DoubleValue(0.0);
			this.end = new DoubleValue(0.0);
		}

		public MeasureRange(DoubleValue start, DoubleValue end)
		{
			this.start = start;
			this.end = end;
		}

		public DoubleValue Start
		{
			get
			{
				return this.start;
			}
			set
			{
				this.start = value;
			}
		}

		public DoubleValue End
		{
			get
			{
				return this.end;
			}
			set
			{
				this.end = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return MeasureRangeId;
			}
		}

		/// <summary>
		/// Always 0, which keeps hash codes consistent with Equals for any field values.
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
			if (obj.GetType() == typeof(MeasureRange))
			{
				MeasureRange other = (MeasureRange)obj;
				// Fields are compared in order, start first, and the first mismatch returns false.
				if (!this.start.Equals(other.start))
				{
					return false;
				}
				if (!this.end.Equals(other.end))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MeasureRange a, MeasureRange b)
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

		public static bool operator !=(MeasureRange a, MeasureRange b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.start.Write(writer);
				this.end.Write(writer);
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
				TypeCodes.ReadInto<DoubleValue>(reader, out this.start);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.end);
				// This is reached only when both reads succeed.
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
