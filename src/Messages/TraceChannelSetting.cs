/*
 * Holds a 16-bit location, a 32-bit size and an ExtraPayload label, and serializes them in that
 * order. Unlike the other fields, the label is a plain enum written and read through the
 * SerializableObject enum helpers rather than a value object. Equality checks all three fields,
 * and Read sets Kind to Loaded or Faulted.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class TraceChannelSetting : SerializableValue
	{
		public const ushort Code = 17230;

		public TraceChannelSetting()
		{
			this.location = new UInt16Value();
			this.size = new UInt32Value();
			// Default label is ExtraPayload.None so a new record always has a defined enum value to
			// write.
			this.label = ExtraPayload.None;
		}

		/// <summary>
		/// Stores the two value objects by reference and the label by value.
		/// </summary>
		public TraceChannelSetting(UInt16Value location, UInt32Value size, ExtraPayload label)
		{
			this.location = location;
			this.size = size;
			this.label = label;
		}

		public UInt16Value Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
			}
		}

		public UInt32Value Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}

		public ExtraPayload Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TraceChannelSetting.Code;
			}
		}

		/// <summary>
		/// Constant hash keeps equal records on equal hash codes even as fields change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Checks location, then size, then label; for example two settings that differ only in
		/// label pass the first two checks and return false on the third. Other exact types go to
		/// base.Equals.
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
				bool flag = type == typeof(TraceChannelSetting);
				if (flag)
				{
					TraceChannelSetting other = (TraceChannelSetting)obj;
					bool flag2 = !this.location.Equals(other.location);
					if (flag2)
					{
						result = false;
					}
					else
					{
						bool flag3 = !this.size.Equals(other.size);
						if (flag3)
						{
							result = false;
						}
						else
						{
							bool flag4 = !this.label.Equals(other.label);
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
		/// Both null gives true, left null alone gives false, else Equals decides.
		/// </summary>
		public static bool operator ==(TraceChannelSetting a, TraceChannelSetting b)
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

		public static bool operator !=(TraceChannelSetting a, TraceChannelSetting b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The label goes last, after location and size, through WriteEnum; Read must take it in
		/// the same position.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.location.Write(writer);
				this.size.Write(writer);
				SerializableObject.WriteEnum<ExtraPayload>(this.label, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// ReadEnum's result is cast back to ExtraPayload after the two value objects are read. Any
		/// exception marks Kind as Faulted and is rethrown, leaving fields read so far replaced.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.location);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.size);
				this.label = (ExtraPayload)SerializableObject.ReadEnum<ExtraPayload>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		private UInt16Value location;

		private UInt32Value size;

		private ExtraPayload label;
	}
}
