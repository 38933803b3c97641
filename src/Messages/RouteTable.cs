/*
 * Holds an enum origin, a list of 16-bit waypoints and one 16-bit primary value, and round-trips
 * them through a binary stream. Write emits origin, then waypoints, then primary, which differs
 * from the order the fields are declared in. Read must consume them in the write order. Read sets
 * Kind to Loaded after the last field, and to Faulted before it rethrows any failure.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal partial class RouteTable : BinaryRecord
	{
		private ItemList<UInt16Value> waypoints;
		private ChannelConfig2 origin;
		private UInt16Value primary;
		public override ushort WireId => 64770;

		public override ushort PayloadSize => 16;

		public override byte Version => 253;

		public ChannelConfig2 Origin
		{
			get
			{
				return origin;
			}
			set
			{
				origin = value;
			}
		}

		public UInt16Value[] Waypoints
		{
			get
			{
				return (UInt16Value[])waypoints;
			}
			set
			{
				waypoints = (ItemList<UInt16Value>)value;
			}
		}

		public UInt16Value Primary
		{
			get
			{
				return primary;
			}
			set
			{
				primary = value;
			}
		}

		/// <summary>
		/// Defaults to ChannelConfig2.None, an empty waypoint list and a new primary value, so
		/// Write and Equals can run at once.
		/// </summary>
		public RouteTable()
		{
			origin = ChannelConfig2.None;
			waypoints = new ItemList<UInt16Value>();
			primary = new UInt16Value();
		}

		public RouteTable(ChannelConfig2 origin, ItemList<UInt16Value> waypoints, UInt16Value primary)
		{
			this.origin = origin;
			this.waypoints = waypoints;
			this.primary = primary;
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
			// Only an exact RouteTable is compared: origin first, then waypoints via IsEqualTo,
			// then primary. Any other type falls back to base.Equals.
			if (obj.GetType() == typeof(RouteTable))
			{
				RouteTable other = (RouteTable)obj;
				if (!origin.Equals(other.origin))
				{
					return false;
				}
				if (!waypoints.IsEqualTo(other.waypoints))
				{
					return false;
				}
				if (!primary.Equals(other.primary))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(RouteTable left, RouteTable right)
		{
			// Null on both sides yields true and null on the left only yields false; Equals
			// handles a null right.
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

		public static bool operator !=(RouteTable left, RouteTable right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Read consumes these three values in this same order, so reordering one side
				// alone misreads every later field.
				SerializableObject.WriteEnum<ChannelConfig2>(origin, writer);
				waypoints.Write(writer);
				primary.Write(writer);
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
				origin = (ChannelConfig2)SerializableObject.ReadEnum<ChannelConfig2>(reader);
				// Waypoints and primary are decoded through TypeCodes.ReadInstance, which assigns
				// the fields through its out parameter.
				TypeCodes.ReadInstance(reader, out waypoints);
				TypeCodes.ReadInstance(reader, out primary);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
