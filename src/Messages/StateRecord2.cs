/*
 * Holds thirteen typed values as one binary record, writing them to a BinaryWriter and parsing
 * them from a BinaryReader in the same fixed order, from header to items. Either constructor fills
 * every field, the properties let callers read or replace each one, and Equals compares them field
 * by field. Read reports its outcome through Kind, as Loaded on success or Faulted on failure.
 * WireId, PayloadSize and Version are constants, the same for every instance.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class StateRecord2 : BinaryRecord
	{
		private ByteValue header;
		private UInt16Value cursor;
		private UInt32Value layer;
		private SByteValue brush;
		private Int16Value frame;
		private Int32Value camera;
		private SingleValue lighting;
		private DoubleValue material;
		private BlobValue mesh;
		private BoolValue texture;
		private AsciiStringValue sound;
		private DataPairRecord script;
		/// <summary>
		/// Kept as an ItemList so it can write and read itself like the other fields, while the
		/// Items property hands it out as an array.
		/// </summary>
		private ItemList<UInt32Value> items;

		/// <summary>
		/// Every field is created here, so a default record can be written or compared without
		/// running into a null.
		/// </summary>
		public StateRecord2()
			: base()
		{
			this.header = new ByteValue();
			this.cursor = new UInt16Value();
			this.layer = new UInt32Value();
			this.brush = new SByteValue();
			this.frame = new Int16Value();
			this.camera = new Int32Value();
			this.lighting = new SingleValue();
			this.material = new DoubleValue();
			this.mesh = new BlobValue();
			this.texture = new BoolValue();
			this.sound = new AsciiStringValue();
			this.script = new DataPairRecord();
			this.items = new ItemList<UInt32Value>();
		}

		/// <summary>
		/// The given objects are stored as they are, with no null checks, so a null argument makes
		/// Write or Equals throw a NullReferenceException later.
		/// </summary>
		public StateRecord2(ByteValue header, UInt16Value cursor, UInt32Value layer, SByteValue brush, Int16Value frame, Int32Value camera, SingleValue lighting, DoubleValue material, BlobValue mesh, BoolValue texture, AsciiStringValue sound, DataPairRecord script, ItemList<UInt32Value> items)
			: base()
		{
			this.header = header;
			this.cursor = cursor;
			this.layer = layer;
			this.brush = brush;
			this.frame = frame;
			this.camera = camera;
			this.lighting = lighting;
			this.material = material;
			this.mesh = mesh;
			this.texture = texture;
			this.sound = sound;
			this.script = script;
			this.items = items;
		}

		public ByteValue Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}

		public UInt16Value Cursor
		{
			get
			{
				return this.cursor;
			}
			set
			{
				this.cursor = value;
			}
		}

		public UInt32Value Layer
		{
			get
			{
				return this.layer;
			}
			set
			{
				this.layer = value;
			}
		}

		public SByteValue Brush
		{
			get
			{
				return this.brush;
			}
			set
			{
				this.brush = value;
			}
		}

		public Int16Value Frame
		{
			get
			{
				return this.frame;
			}
			set
			{
				this.frame = value;
			}
		}

		public Int32Value Camera
		{
			get
			{
				return this.camera;
			}
			set
			{
				this.camera = value;
			}
		}

		public SingleValue Lighting
		{
			get
			{
				return this.lighting;
			}
			set
			{
				this.lighting = value;
			}
		}

		public DoubleValue Material
		{
			get
			{
				return this.material;
			}
			set
			{
				this.material = value;
			}
		}

		public BlobValue Mesh
		{
			get
			{
				return this.mesh;
			}
			set
			{
				this.mesh = value;
			}
		}

		public BoolValue Texture
		{
			get
			{
				return this.texture;
			}
			set
			{
				this.texture = value;
			}
		}

		public AsciiStringValue Sound
		{
			get
			{
				return this.sound;
			}
			set
			{
				this.sound = value;
			}
		}

		public DataPairRecord Script
		{
			get
			{
				return this.script;
			}
			set
			{
				this.script = value;
			}
		}

		/// <summary>
		/// The conversion in both directions uses the conversions that ItemList defines between
		/// itself and UInt32Value[].
		/// </summary>
		public UInt32Value[] Items
		{
			get
			{
				return (UInt32Value[])this.items;
			}
			set
			{
				this.items = (ItemList<UInt32Value>)value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return 513;
			}
		}

		public override ushort PayloadSize
		{
			get
			{
				return 32;
			}
		}

		public override byte Version
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// A constant hash keeps any two records that Equals calls equal at the same hash, but
		/// every record lands in the same hash bucket.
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
			// Only an exact type match gets the field comparison, so an instance of a derived type
			// falls through to base.Equals.
			if (obj.GetType() == typeof(StateRecord2))
			{
				StateRecord2 other = (StateRecord2)obj;
				// Fields are compared in wire order, and the first mismatch returns false; texture
				// and items use IsEqualTo rather than Equals.
				if (!this.header.Equals(other.header))
				{
					return false;
				}
				if (!this.cursor.Equals(other.cursor))
				{
					return false;
				}
				if (!this.layer.Equals(other.layer))
				{
					return false;
				}
				if (!this.brush.Equals(other.brush))
				{
					return false;
				}
				if (!this.frame.Equals(other.frame))
				{
					return false;
				}
				if (!this.camera.Equals(other.camera))
				{
					return false;
				}
				if (!this.lighting.Equals(other.lighting))
				{
					return false;
				}
				if (!this.material.Equals(other.material))
				{
					return false;
				}
				if (!this.mesh.Equals(other.mesh))
				{
					return false;
				}
				if (!this.texture.IsEqualTo(other.texture))
				{
					return false;
				}
				if (!this.sound.Equals(other.sound))
				{
					return false;
				}
				if (!this.script.Equals(other.script))
				{
					return false;
				}
				if (!this.items.IsEqualTo(other.items))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(StateRecord2 left, StateRecord2 right)
		{
			// Two nulls are equal and a null left is unequal, while a null right goes on to
			// Equals, which returns false for null.
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(StateRecord2 left, StateRecord2 right)
		{
			return !(left == right);
		}

		/// <summary>
		/// This field order is the wire layout and must match the order in Read, or written data
		/// would be read back into the wrong fields.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.header.Write(writer);
				this.cursor.Write(writer);
				this.layer.Write(writer);
				this.brush.Write(writer);
				this.frame.Write(writer);
				this.camera.Write(writer);
				this.lighting.Write(writer);
				this.material.Write(writer);
				this.mesh.Write(writer);
				this.texture.Write(writer);
				this.sound.Write(writer);
				this.script.Write(writer);
				this.items.Write(writer);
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
				// Each ReadInto assigns the field through its out parameter, so any object set
				// earlier through a property is replaced.
				TypeCodes.ReadInto<ByteValue>(reader, out this.header);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.cursor);
				TypeCodes.ReadInto<UInt32Value>(reader, out this.layer);
				TypeCodes.ReadInto<SByteValue>(reader, out this.brush);
				TypeCodes.ReadInto<Int16Value>(reader, out this.frame);
				TypeCodes.ReadInto<Int32Value>(reader, out this.camera);
				TypeCodes.ReadInto<SingleValue>(reader, out this.lighting);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.material);
				TypeCodes.ReadInto<BlobValue>(reader, out this.mesh);
				TypeCodes.ReadInto<BoolValue>(reader, out this.texture);
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.sound);
				TypeCodes.ReadInto<DataPairRecord>(reader, out this.script);
				TypeCodes.ReadInto<ItemList<UInt32Value>>(reader, out this.items);
				// Kind becomes Loaded only after all thirteen fields are read. If an exception
				// occurs partway, the fields already read stay overwritten, Kind is set to
				// Faulted, and the exception is rethrown to the caller.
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
