using System;
using System.IO;

namespace Messages
{
	[Root]
	internal partial class RouteTable : BinaryRecord
	{
		private ItemList<UInt16Value> lk;
		private ChannelConfig2 lr;
		private UInt16Value ls;
		public override ushort WireId => 64770;

		public override ushort PayloadSize => 16;

		public override byte Version => 253;

		public ChannelConfig2 Origin
		{
			get
			{
				return lr;
			}
			set
			{
				lr = value;
			}
		}

		/// <summary>
		/// The property converts between an array and the stored ItemList in both directions.
		/// </summary>
		public UInt16Value[] Waypoints
		{
			get
			{
				return (UInt16Value[])lk;
			}
			set
			{
				lk = (ItemList<UInt16Value>)value;
			}
		}

		public UInt16Value Primary
		{
			get
			{
				return ls;
			}
			set
			{
				ls = value;
			}
		}

		/// <summary>
		/// Starts with an empty waypoint list and a fresh UInt16Value, so Write has no null fields
		/// by default.
		/// </summary>
		public RouteTable()
		{
			lr = ChannelConfig2.None;
			lk = new ItemList<UInt16Value>();
			ls = new UInt16Value();
		}

		/// <summary>
		/// The list is kept as passed, not converted through the array property.
		/// </summary>
		public RouteTable(ChannelConfig2 origin, ItemList<UInt16Value> waypoints, UInt16Value primary)
		{
			lr = origin;
			lk = waypoints;
			ls = primary;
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
			if (obj.GetType() == typeof(RouteTable))
			{
				RouteTable other = (RouteTable)obj;
				if (!lr.Equals(other.lr))
				{
					return false;
				}
				// The lists are compared with c rather than Equals.
				if (!lk.IsEqualTo(other.lk))
				{
					return false;
				}
				if (!ls.Equals(other.ls))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(RouteTable left, RouteTable right)
		{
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

		/// <summary>
		/// Order is enum, list, then value; Read must follow the same sequence.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<ChannelConfig2>(lr, writer);
				lk.Write(writer);
				ls.Write(writer);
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
				lr = (ChannelConfig2)SerializableObject.ReadEnum<ChannelConfig2>(reader);
				TypeCodes.ReadInstance(reader, out lk);
				TypeCodes.ReadInstance(reader, out ls);
				// Set only after all three fields read; a failure sets Faulted and rethrows the
				// exception.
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
