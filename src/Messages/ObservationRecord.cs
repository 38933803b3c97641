/*
 * Carries a mode enum, a start and end double pair, and a quality enum, serialized in that field
 * order. Read must mirror Write exactly: mode, start, end, quality. Reordering either side shifts
 * every later field on the wire. A successful read sets Kind to Loaded, and a failure sets Faulted
 * and rethrows. Equals checks all four fields, but only when the other object's runtime type is
 * exactly this class.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class ObservationRecord : SerializableValue
	{
		private RegionKind mode;

		private DoubleValue start;

		private DoubleValue end;

		private MarkKind quality;

		public const ushort TypeCode = 29631;

		public ObservationRecord()
		{
			this.mode = RegionKind.Ok;
			this.start = new DoubleValue();
			this.end = new DoubleValue();
			// default(MarkKind) is the enum value whose underlying number is zero, whether or not
			// a named member has it.
			this.quality = default(MarkKind);
		}

		public ObservationRecord(RegionKind mode, DoubleValue start, DoubleValue end, MarkKind quality)
		{
			this.mode = mode;
			this.start = start;
			this.end = end;
			this.quality = quality;
		}

		public RegionKind Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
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

		public MarkKind Quality
		{
			get
			{
				return this.quality;
			}
			set
			{
				this.quality = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		/// <summary>
		/// A constant hash keeps equal records hashing alike, since every field compared in Equals
		/// is settable.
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
			if (obj.GetType() == typeof(ObservationRecord))
			{
				ObservationRecord other = (ObservationRecord)obj;
				if (!this.mode.Equals(other.mode))
				{
					return false;
				}
				if (!this.start.Equals(other.start))
				{
					return false;
				}
				if (!this.end.Equals(other.end))
				{
					return false;
				}
				if (!this.quality.Equals(other.quality))
				{
					return false;
				}
				return true;
			}
			// Non-null objects of any other runtime type, subclasses included, fall through to the
			// base comparison.
			return base.Equals(obj);
		}

		public static bool operator ==(ObservationRecord left, ObservationRecord right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ObservationRecord left, ObservationRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<RegionKind>(this.mode, writer);
				this.start.Write(writer);
				this.end.Write(writer);
				SerializableObject.WriteEnum<MarkKind>(this.quality, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// The size argument is not consulted; the field readers decide how many bytes are
				// taken.
				this.mode = (RegionKind)SerializableObject.ReadEnum<RegionKind>(reader);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.start);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.end);
				this.quality = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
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
