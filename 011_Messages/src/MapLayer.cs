using System;
using System.IO;

namespace Messages
{
	[Root]
	internal partial class MapLayer : BinaryRecord
	{
		private ItemList<UInt16Value> lv;
		private ItemList<UInt16Value> lw;
		private Bounds lx;
		public override ushort WireId => 64773;

		public override ushort PayloadSize => 2;

		public override byte Version => 253;

		/// <summary>
		/// Points and Labels are stored as ItemLists; the getters and setters convert to and from
		/// arrays.
		/// </summary>
		public UInt16Value[] Points
		{
			get
			{
				return (UInt16Value[])lv;
			}
			set
			{
				lv = (ItemList<UInt16Value>)value;
			}
		}

		public UInt16Value[] Labels
		{
			get
			{
				return (UInt16Value[])lw;
			}
			set
			{
				lw = (ItemList<UInt16Value>)value;
			}
		}

		public Bounds Bounds
		{
			get
			{
				return lx;
			}
			set
			{
				lx = value;
			}
		}

		/// <summary>
		/// Both lists start empty and Bounds starts at its a member.
		/// </summary>
		public MapLayer()
		{
			lv = new ItemList<UInt16Value>();
			lw = new ItemList<UInt16Value>();
			lx = default(Bounds);
		}

		public MapLayer(ItemList<UInt16Value> points, ItemList<UInt16Value> labels, Bounds bounds)
		{
			lv = points;
			lw = labels;
			lx = bounds;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// The two lists are compared with c and Bounds with Equals; a non-MapLayer goes to the
		/// base comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(MapLayer))
			{
				MapLayer other = (MapLayer)obj;
				if (!lv.IsEqualTo(other.lv))
				{
					return false;
				}
				if (!lw.IsEqualTo(other.lw))
				{
					return false;
				}
				if (!lx.Equals(other.lx))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MapLayer left, MapLayer right)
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

		public static bool operator !=(MapLayer left, MapLayer right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Points, then labels, then the Bounds enum; this order is the wire format.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				lv.Write(writer);
				lw.Write(writer);
				SerializableObject.WriteEnum<Bounds>(lx, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads back in the order Write uses; length is ignored.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance(reader, out lv);
				TypeCodes.ReadInstance(reader, out lw);
				lx = (Bounds)SerializableObject.ReadEnum<Bounds>(reader);
				// Loaded is set only when every read succeeds; otherwise Faulted is set and the
				// exception propagates.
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
