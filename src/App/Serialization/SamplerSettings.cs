/*
 * Holds four Scalar values in a persistable type: minimum, maximum, step and offset. Equality
 * compares all four values. Read fills them from a BinaryReader in that order. The default
 * constructor seeds the values with 0.0001, 0.007, 100 and 1. The four-argument constructor stores
 * its arguments as given, with no range or ordering checks. Read sets y to Sentinel.b after all
 * four reads, or sets it to Sentinel.d before rethrowing a failure.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Persistable]
	internal class SamplerSettings : SerializableBase
	{
		public SamplerSettings()
		{
			this.minimum = new Scalar(0.0001);
			this.maximum = new Scalar(0.007);
			this.step = new Scalar(100d);
			this.offset = new Scalar(1d);
		}

		public SamplerSettings(Scalar minimum, Scalar maximum, Scalar step, Scalar offset)
		{
			this.minimum = minimum;
			this.maximum = maximum;
			this.step = step;
			this.offset = offset;
		}

		public Scalar Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				this.minimum = value;
			}
		}

		public Scalar Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				this.maximum = value;
			}
		}

		public Scalar Step
		{
			get
			{
				return this.step;
			}
			set
			{
				this.step = value;
			}
		}

		public Scalar Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}

		/// <summary>
		/// Code, Revision and Kind are fixed per type. Revision here is 64, while the
		/// Bookmarks-based types use 1.
		/// </summary>
		public override ushort Code
		{
			get
			{
				return 9729;
			}
		}

		public override ushort Revision
		{
			get
			{
				return 64;
			}
		}

		public override byte Kind
		{
			get
			{
				return 38;
			}
		}

		/// <summary>
		/// All instances hash to 0, so equal instances always share a hash code.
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
			// Only an exact SamplerSettings reaches the four field comparisons. Subclasses and
			// other types use base.Equals.
			if (obj.GetType() != typeof(SamplerSettings))
			{
				return base.Equals(obj);
			}
			SamplerSettings other = (SamplerSettings)obj;
			if (!this.minimum.Equals(other.minimum))
			{
				return false;
			}
			if (!this.maximum.Equals(other.maximum))
			{
				return false;
			}
			if (!this.step.Equals(other.step))
			{
				return false;
			}
			if (!this.offset.Equals(other.offset))
			{
				return false;
			}
			return true;
		}

		public static bool operator == (SamplerSettings left, SamplerSettings right)
		{
			// Two nulls compare equal, and a null against a non-null does not. Both cases are
			// handled without calling Equals on a null reference.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator != (SamplerSettings left, SamplerSettings right)
		{
			return !(left == right);
		}

		public override void Read(BinaryReader reader, int version)
		{
			// The out arguments target the fields directly, so if the third read throws, minimum
			// and maximum already hold the newly read values.
			try
			{
				ValueCodec.b<Scalar>(reader, out this.minimum);
				ValueCodec.b<Scalar>(reader, out this.maximum);
				ValueCodec.b<Scalar>(reader, out this.step);
				ValueCodec.b<Scalar>(reader, out this.offset);
				this.y = Sentinel.b;
			}
			catch (Exception)
			{
				this.y = Sentinel.d;
				throw;
			}
		}

		private Scalar minimum;

		private Scalar maximum;

		private Scalar step;

		private Scalar offset;
	}
}
