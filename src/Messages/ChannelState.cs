/*
 * Holds a record of one byte value and two ASCII strings and serializes it to and from a binary
 * stream. Write emits area, start and end in that order and Read consumes them in the same order,
 * so a change to one needs the same change to the other. After Read, Kind reports whether loading
 * succeeded.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class ChannelState : SerializableValue
	{
		/// <summary>
		/// TypeId returns this code; the four record classes shown here each use a different one.
		/// </summary>
		public const ushort Code = 13906;

		/// <summary>
		/// Fresh empty values let a new record be written or compared without setting any field
		/// first.
		/// </summary>
		public ChannelState()
		{
			this.area = new ByteValue();
			this.start = new AsciiStringValue();
			this.end = new AsciiStringValue();
		}

		public ChannelState(ByteValue area, AsciiStringValue start, AsciiStringValue end)
		{
			this.area = area;
			this.start = start;
			this.end = end;
		}

		public ByteValue Area
		{
			get
			{
				return this.area;
			}
			set
			{
				this.area = value;
			}
		}

		public AsciiStringValue Start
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

		public AsciiStringValue End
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
				return ChannelState.Code;
			}
		}

		/// <summary>
		/// A constant gives every pair of records that Equals calls equal the same hash code,
		/// whatever their field values.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Only an object whose runtime type is exactly ChannelState is compared field by field,
		/// area then start then end, stopping at the first mismatch; any other type, subclasses
		/// included, goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				Type type = obj.GetType();
				bool flag = type == typeof(ChannelState);
				if (flag)
				{
					ChannelState other = (ChannelState)obj;
					bool flag2 = !this.area.Equals(other.area);
					if (flag2)
					{
						result = false;
					}
					else
					{
						bool flag3 = !this.start.Equals(other.start);
						if (flag3)
						{
							result = false;
						}
						else
						{
							bool flag4 = !this.end.Equals(other.end);
							if (flag4)
							{
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
				else
				{
					result = base.Equals(obj);
				}
			}
			return result;
		}

		/// <summary>
		/// Two nulls give true and a null left side with a non-null right gives false; otherwise
		/// a.Equals(b) decides, which returns false when only b is null.
		/// </summary>
		public static bool operator ==(ChannelState a, ChannelState b)
		{
			bool flag = (object)a == null;
			bool result;
			if (flag)
			{
				bool flag2 = (object)b == null;
				if (flag2)
				{
					result = true;
					return result;
				}
			}
			bool flag3 = (object)a == null;
			if (flag3)
			{
				result = false;
			}
			else
			{
				result = a.Equals(b);
			}
			return result;
		}

		public static bool operator !=(ChannelState a, ChannelState b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.area.Write(writer);
				this.start.Write(writer);
				this.end.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each field is replaced by a newly read instance. On an exception Kind becomes Faulted
		/// and the exception propagates, while fields read before the failure keep their new
		/// values.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<ByteValue>(reader, out this.area);
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.start);
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.end);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		private ByteValue area;

		private AsciiStringValue start;

		private AsciiStringValue end;
	}
}
