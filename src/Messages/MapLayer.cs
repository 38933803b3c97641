/*
 * Holds two lists of 16-bit values plus one enum, and round-trips them through a binary stream.
 * Write emits points, then labels, then bounds, and Read fills the fields in that same order. Read
 * marks Kind as Loaded on success, or as Faulted before it rethrows. Equals compares the lists
 * with IsEqualTo and the enum with Equals.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal partial class MapLayer : BinaryRecord
	{
		private ItemList<UInt16Value> points;
		private ItemList<UInt16Value> labels;
		private Bounds bounds;
		public override ushort WireId => 64773;

		public override ushort PayloadSize => 2;

		public override byte Version => 253;

		/// <summary>
		/// The array view comes from an explicit conversion on ItemList, and the setter converts an
		/// array back the same way before storing it.
		/// </summary>
		public UInt16Value[] Points
		{
			get
			{
				return (UInt16Value[])points;
			}
			set
			{
				points = (ItemList<UInt16Value>)value;
			}
		}

		public UInt16Value[] Labels
		{
			get
			{
				return (UInt16Value[])labels;
			}
			set
			{
				labels = (ItemList<UInt16Value>)value;
			}
		}

		public Bounds Bounds
		{
			get
			{
				return bounds;
			}
			set
			{
				bounds = value;
			}
		}

		/// <summary>
		/// Both lists start empty and Bounds starts at its zero member.
		/// </summary>
		public MapLayer()
		{
			points = new ItemList<UInt16Value>();
			labels = new ItemList<UInt16Value>();
			bounds = default(Bounds);
		}

		/// <summary>
		/// Stores each argument as given, with no validation.
		/// </summary>
		public MapLayer(ItemList<UInt16Value> points, ItemList<UInt16Value> labels, Bounds bounds)
		{
			this.points = points;
			this.labels = labels;
			this.bounds = bounds;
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
			// Only an exact MapLayer is compared field by field; any other type falls back to
			// base.Equals.
			if (obj.GetType() == typeof(MapLayer))
			{
				MapLayer other = (MapLayer)obj;
				if (!points.IsEqualTo(other.points))
				{
					return false;
				}
				if (!labels.IsEqualTo(other.labels))
				{
					return false;
				}
				if (!bounds.Equals(other.bounds))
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

		public override void Write(BinaryWriter writer)
		{
			try
			{
				points.Write(writer);
				labels.Write(writer);
				// Bounds goes through the enum helper, so Read must decode it with ReadEnum at
				// this same third position.
				SerializableObject.WriteEnum<Bounds>(bounds, writer);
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
				TypeCodes.ReadInstance(reader, out points);
				TypeCodes.ReadInstance(reader, out labels);
				bounds = (Bounds)SerializableObject.ReadEnum<Bounds>(reader);
				// Reached only when both lists and the enum were read without an exception.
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
