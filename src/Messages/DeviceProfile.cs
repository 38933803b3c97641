/*
 * Holds two Unicode string values and four enum values, and moves them to and from a binary stream
 * in one fixed order. Write emits the first string, three enums, the second string and the last
 * enum. Read consumes them in that same order, so the two methods must change together. Read sets
 * Kind to Loaded only after every field is read, and to Faulted if any read throws. Equality
 * compares all six fields, and the == and != operators route through Equals.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal partial class DeviceProfile : BinaryRecord
	{
		private UnicodeStringValue lc;
		private ChannelInfo2 le;
		private ChannelSettings lf;
		private RadioSettings lo;
		private UnicodeStringValue lp;
		private Source lq;
		public override ushort WireId => 64769;

		public override ushort PayloadSize => 16;

		public override byte Version => 253;

		public UnicodeStringValue Payload
		{
			get
			{
				return lc;
			}
			set
			{
				lc = value;
			}
		}

		public RadioSettings Units
		{
			get
			{
				return lo;
			}
			set
			{
				lo = value;
			}
		}

		public ChannelSettings Mode
		{
			get
			{
				return lf;
			}
			set
			{
				lf = value;
			}
		}

		public ChannelInfo2 Range
		{
			get
			{
				return le;
			}
			set
			{
				le = value;
			}
		}

		public UnicodeStringValue Extra
		{
			get
			{
				return lp;
			}
			set
			{
				lp = value;
			}
		}

		public Source Source
		{
			get
			{
				return lq;
			}
			set
			{
				lq = value;
			}
		}

		/// <summary>
		/// Starts with empty string values and fixed enum members, so Write and Equals can run on a
		/// new instance with no further setup.
		/// </summary>
		public DeviceProfile()
		{
			lc = new UnicodeStringValue();
			lo = RadioSettings.Value0;
			lf = ChannelSettings.NoChange;
			le = ChannelInfo2.None;
			lp = new UnicodeStringValue();
			lq = Source.Delete;
		}

		public DeviceProfile(UnicodeStringValue payload, RadioSettings units, ChannelSettings mode, ChannelInfo2 range, UnicodeStringValue extra, Source source)
		{
			lc = payload;
			lo = units;
			lf = mode;
			le = range;
			lp = extra;
			lq = source;
		}

		/// <summary>
		/// Returns 0 for every instance, so objects that Equals treats as equal always share a hash
		/// code.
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
			// Only an exact DeviceProfile is compared field by field, and the first difference
			// returns false; any other type, subclasses included, falls back to base.Equals.
			if (obj.GetType() == typeof(DeviceProfile))
			{
				DeviceProfile other = (DeviceProfile)obj;
				if (!lc.Equals(other.lc))
				{
					return false;
				}
				if (!lo.Equals(other.lo))
				{
					return false;
				}
				if (!lf.Equals(other.lf))
				{
					return false;
				}
				if (!le.Equals(other.le))
				{
					return false;
				}
				if (!lp.Equals(other.lp))
				{
					return false;
				}
				if (!lq.Equals(other.lq))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(DeviceProfile left, DeviceProfile right)
		{
			// Two nulls compare equal, and a null left against a non-null right compares unequal;
			// in every other case Equals decides.
			if ((object)left != null || (object)right != null)
			{
				if ((object)left == null)
				{
					return false;
				}
				return left.Equals(right);
			}
			return true;
		}

		public static bool operator !=(DeviceProfile left, DeviceProfile right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Read takes the values back in exactly this order, so moving one step on either
				// side alone shifts every later field.
				lc.Write(writer);
				SerializableObject.WriteEnum<RadioSettings>(lo, writer);
				SerializableObject.WriteEnum<ChannelSettings>(lf, writer);
				SerializableObject.WriteEnum<ChannelInfo2>(le, writer);
				lp.Write(writer);
				SerializableObject.WriteEnum<Source>(lq, writer);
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
				// Fields are overwritten as they are read, so a failure partway leaves the earlier
				// fields replaced and the later ones unchanged.
				TypeCodes.ReadInstance(reader, out lc);
				lo = (RadioSettings)SerializableObject.ReadEnum<RadioSettings>(reader);
				lf = (ChannelSettings)SerializableObject.ReadEnum<ChannelSettings>(reader);
				le = (ChannelInfo2)SerializableObject.ReadEnum<ChannelInfo2>(reader);
				TypeCodes.ReadInstance(reader, out lp);
				lq = (Source)SerializableObject.ReadEnum<Source>(reader);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Kind records the failure before the exception propagates to the caller.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
