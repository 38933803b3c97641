/*
 * Holds four DoubleValue measures as one serializable message with type id 3594. Write emits
 * primary, secondary, tertiary and quaternary in that order, and Read consumes them in that same
 * order, so the two methods must change together or the stream will misalign. Read sets Kind to
 * Loaded after the last field, or to Faulted before rethrowing any failure. Equality compares the
 * four fields one by one.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class MeasureBundle : SerializableValue
    {
		/// <summary>
		/// TypeId returns this constant, and it is public so code can compare against it without an
		/// instance.
		/// </summary>
		public const ushort MeasureBundleId = 3594;

		private DoubleValue primary;

		private DoubleValue secondary;

		private DoubleValue tertiary;

		private DoubleValue quaternary;

		public MeasureBundle()
		{
			this.primary = new DoubleValue();
			this.secondary = new DoubleValue();
			this.tertiary = new DoubleValue();
			this.quaternary = new DoubleValue();
		}

		/// <summary>
		/// Stores the given references as they are. Each must be non-null, since Equals and Write
		/// call methods on every field.
		/// </summary>
		public MeasureBundle(DoubleValue primary, DoubleValue secondary, DoubleValue tertiary, DoubleValue quaternary)
		{
			this.primary = primary;
			this.secondary = secondary;
			this.tertiary = tertiary;
			this.quaternary = quaternary;
		}

		public DoubleValue Primary
		{
			get
			{
				return this.primary;
			}
			set
			{
				this.primary = value;
			}
		}

		public DoubleValue Secondary
		{
			get
			{
				return this.secondary;
			}
			set
			{
				this.secondary = value;
			}
		}

		public DoubleValue Tertiary
		{
			get
			{
				return this.tertiary;
			}
			set
			{
				this.tertiary = value;
			}
		}

		public DoubleValue Quaternary
		{
			get
			{
				return this.quaternary;
			}
			set
			{
				this.quaternary = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return MeasureBundleId;
			}
		}

		/// <summary>
		/// Every instance hashes to 0, so instances that Equals treats as equal always share a hash
		/// code, whatever their fields hold.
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
			// Only an exact MeasureBundle matches here; a derived type falls through to
			// base.Equals.
			if (obj.GetType() == typeof(MeasureBundle))
			{
				MeasureBundle other = (MeasureBundle)obj;
				if (!this.primary.Equals(other.primary))
				{
					return false;
				}
				if (!this.secondary.Equals(other.secondary))
				{
					return false;
				}
				if (!this.tertiary.Equals(other.tertiary))
				{
					return false;
				}
				if (!this.quaternary.Equals(other.quaternary))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MeasureBundle a, MeasureBundle b)
		{
			// The casts to object keep these null tests from calling this operator again. When
			// both are null the result is true, when only a is null it is false, and otherwise
			// Equals rejects a null b.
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

		public static bool operator !=(MeasureBundle a, MeasureBundle b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.primary.Write(writer);
				this.secondary.Write(writer);
				this.tertiary.Write(writer);
				this.quaternary.Write(writer);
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
				TypeCodes.ReadInto<DoubleValue>(reader, out this.primary);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.secondary);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.tertiary);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.quaternary);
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
