/*
 * Defines the attributes that tag message types and their properties, and the primitive value
 * wrappers that move single fields to and from a binary stream. Each wrapper derives from
 * ValueBase and holds one raw value with a byte width and a type code. It writes itself with
 * BinaryWriter, reads back through Read(reader, version) and parses text through Receive.
 * TypeCodes links codes to names, CLR types and wrappers, builds instances through ReadInstance
 * and encodes 7-bit varints. BlobValue writes a 4-byte length, converted through UInt32Value,
 * followed by the raw bytes, and reads them back in the same order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Messages
{
	/// <summary>
	/// Assembly-level descriptor naming a message type and version; AllowMultiple lets one assembly
	/// carry several of them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class TypeDescriptorAttribute : Attribute
	{
		private string name;

		private int version;

		/// <summary>
		/// Builds a new MessageId from the current Name and Version on every read, so it reflects
		/// any value a subclass set after construction.
		/// </summary>
		public MessageId Spec
		{
			get
			{
				return new MessageId(Name, Version);
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			// The setters are protected, so only the constructors or a subclass can change Name
			// and Version.
			protected set
			{
				name = value;
			}
		}

		public int Version
		{
			get
			{
				return version;
			}
			protected set
			{
				version = value;
			}
		}

		public TypeDescriptorAttribute(string name, int value)
		{
			Name = name;
			Version = value;
		}

		/// <summary>
		/// Copies the two parts out of messageId instead of keeping it, so Spec later builds a new
		/// MessageId from the same name and version.
		/// </summary>
		public TypeDescriptorAttribute(MessageId messageId)
		{
			Name = messageId.Name;
			Version = messageId.Version;
		}
	}
	/// <summary>
	/// Class-level tag with an optional free-text Description that is empty rather than null when
	/// no argument is given.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal class TypeNameAttribute : Attribute
	{
		public string Description = string.Empty;

		public TypeNameAttribute()
		{
		}

		public TypeNameAttribute(string description)
		{
			Description = description;
		}
	}
	/// <summary>
	/// Like the marker attributes that follow it, this one carries no data; only its presence on a
	/// class carries meaning.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal class PrimitiveAttribute : Attribute
	{
		public PrimitiveAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Class)]
	internal class SequenceAttribute : Attribute
	{
		public SequenceAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Class)]
	internal class MappingAttribute : Attribute
	{
		public MappingAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Class)]
	internal class ValueAttribute : Attribute
	{
		public ValueAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Class)]
	internal class ElementAttribute : Attribute
	{
		public ElementAttribute()
		{
		}
	}
}
namespace Brimeto.Types
{
	/// <summary>
	/// Public rather than internal, so code outside this assembly can apply it; every value wrapper
	/// below carries it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DataAttribute : Attribute
	{
		public DataAttribute()
		{
		}
	}
}
namespace Messages
{
	[AttributeUsage(AttributeTargets.Class)]
	internal class RootAttribute : Attribute
	{
		public RootAttribute()
		{
		}
	}
}
namespace Brimeto.Types
{
	[AttributeUsage(AttributeTargets.Class)]
	public class UsesMappingAttribute : Attribute
	{
		public UsesMappingAttribute()
		{
		}
	}
}
namespace Messages
{
	/// <summary>
	/// Property-level label that has no setter, so it is fixed at construction; the no-argument
	/// form leaves it empty instead of null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal class FieldLabelAttribute : Attribute
	{
		private string label = string.Empty;

		public string Label
		{
			get
			{
				return label;
			}
		}

		public FieldLabelAttribute()
		{
		}

		public FieldLabelAttribute(string label)
		{
			this.label = label;
		}
	}
	/// <summary>
	/// Unlike FieldLabelAttribute, Value has a public setter and starts as null with the
	/// no-argument constructor, so it can also be given as a named argument.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal class ValueNameAttribute : Attribute
	{
		private string value;

		public string Value
		{
			get
			{
				return value;
			}

			set
			{
				this.value = value;
			}
		}

		public ValueNameAttribute()
		{
		}

		public ValueNameAttribute(string value)
		{
			Value = value;
		}
	}
	/// <summary>
	/// Adds no members; because it derives from ValueNameAttribute, a lookup for ValueNameAttribute
	/// that includes derived types also finds it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal class ValueNameOverrideAttribute : ValueNameAttribute
	{
		public ValueNameOverrideAttribute()
		{
		}

		public ValueNameOverrideAttribute(string value) : base(value)
		{
		}
	}
	/// <summary>
	/// Holds a byte array and serializes it as a 4-byte length followed by the bytes; TypeId 20
	/// matches TypeCodes.CodeBlob.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {data}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class BlobValue : ValueBase, IMessageSink
	{
		/// <summary>
		/// May be null; Size, Write, Equals and GetHashCode each handle a null array separately.
		/// </summary>
		protected byte[] blob;

		/// <summary>
		/// Hides the inherited long Size with an int read straight from the array, so it is 0 for a
		/// null array whatever the stored size field holds.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public new int Size
		{
			get
			{
				if (blob != null)
				{
					return blob.Length;
				}
				return 0;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public override ushort TypeId
		{
			get
			{
				return 20;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public override Type ClrType
		{
			get
			{
				return typeof(byte[]);
			}
		}

		/// <summary>
		/// The setter stores the array itself, not a copy, and calls RefreshLength so the inherited
		/// size field follows the new length.
		/// </summary>
		[System.Xml.Serialization.XmlArray(ElementName="Value")]
		public byte[] Data
		{
			get
			{
				return blob;
			}

			set
			{
				blob = value;
				RefreshLength();
			}
		}

		/// <summary>
		/// Passes 0 as the base size; the constructors that take data then set it through Data.
		/// </summary>
		public BlobValue() : base(0L)
		{
		}

		public BlobValue(int count) : base(0L)
		{
			Data = new byte[count];
		}

		public BlobValue(byte[] data) : base(0L)
		{
			Data = data;
		}

		/// <summary>
		/// Copies length bytes starting at offsetInMemStream, then restores the stream position so
		/// a caller partway through the stream is not moved. With position 40, offset 8 and length
		/// 4, bytes 8 to 11 are copied and the position returns to 40.
		/// </summary>
		public BlobValue(MemoryStream ms, int offsetInMemStream, int length) : base(0L)
		{
			long position = ms.Position;
			ms.Seek(offsetInMemStream, SeekOrigin.Begin);
			Data = new byte[length];
			ms.Read(Data, 0, length);
			ms.Seek(position, SeekOrigin.Begin);
		}

		/// <summary>
		/// Sets the inherited size field to the array length and returns it; a null Data returns 0
		/// and leaves size as it was.
		/// </summary>
		public long RefreshLength()
		{
			if (Data == null)
			{
				return 0L;
			}
			size = Data.Length;
			return size;
		}

		/// <summary>
		/// Reads a length-prefixed blob by letting TypeCodes.ReadInstance create an instance and
		/// call Read with version 1; new hides ValueBase's protected ReadEnum, which reads a varint
		/// instead.
		/// </summary>
		public static new BlobValue ReadEnum(BinaryReader reader)
		{
			BlobValue value;
			TypeCodes.ReadInstance<BlobValue>(reader, out value);
			return value;
		}

		/// <summary>
		/// Accepts hex text, optionally preceded by a bracketed prefix like the one ToString
		/// writes; everything up to and including the first ']' is removed before
		/// HexConverter.ParseHex. Any failure, null text included, is rethrown as ArgumentException
		/// with the original as inner exception.
		/// </summary>
		public override void Receive(string text)
		{
			try
			{
				Data = HexConverter.ParseHex(text.Contains("]") ? text.Remove(0, text.IndexOf(']') + 1) : text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		/// <summary>
		/// Writes the length as a 4-byte int through UInt32Value's implicit operators; a null array
		/// writes length 0 and no bytes, so it reads back as an empty array rather than null.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			if (Data == null)
			{
				writer.Write((int)(UInt32Value)0);
				return;
			}
			writer.Write((int)(UInt32Value)blob.Length);
			writer.Write(blob);
		}

		/// <summary>
		/// Reads the 4-byte unsigned length and converts it to int through UInt32Value's implicit
		/// operator; a length above int.MaxValue turns negative, e.g. 0xFFFFFFFF becomes -1, and
		/// ReadBlobBytes rejects it.
		/// </summary>
		public override void Read(BinaryReader reader, int version)
		{
			UInt32Value length = new UInt32Value();
			length.Read(reader, 1);
			int count = (int)length;
			Data = ReadBlobBytes(reader, count);
		}

		/// <summary>
		/// Gathers bytes in chunks of at most 81920 until count is reached, so a large declared
		/// length is not allocated before the data arrives. When the stream ends early, ReadBytes
		/// returns an empty chunk, the loop stops and the shorter array is returned without an
		/// error. A count of 200000 reads 81920, 81920, then 36160.
		/// </summary>
		private static byte[] ReadBlobBytes(BinaryReader reader, int count)
		{
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count", "Blob length is out of range");
			}
			using (MemoryStream buffer = new MemoryStream())
			{
				while (buffer.Length < count)
				{
					byte[] chunk = reader.ReadBytes(Math.Min(count - (int)buffer.Length, 81920));
					if (chunk.Length == 0)
					{
						break;
					}
					buffer.Write(chunk, 0, chunk.Length);
				}
				return buffer.ToArray();
			}
		}

		public override string ToString()
		{
			// Puts the length in brackets as eight hex digits before the bytes, so a 3-byte blob
			// starts with "[00000003]"; Receive strips this prefix.
			return string.Format("[{0:x8}] {1}", Size, HexConverter.ToHexStringSeparated(blob, " ", ""));
		}

		/// <summary>
		/// Compares contents byte by byte against another BlobValue, a subclass of it, or a raw
		/// byte array; any other type falls back to reference equality. A null blob equals only
		/// another null blob.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return base.Equals(obj);
			}
			if (!(obj is BlobValue) && !obj.GetType().GetTypeInfo().IsSubclassOf(typeof(BlobValue)) && !(obj is byte[]))
			{
				return base.Equals(obj);
			}
			// Here obj is either a byte array or some BlobValue, so one of the two casts applies
			// and the raw arrays are compared.
			byte[] other = obj is byte[] ? (byte[])obj : ((BlobValue)obj).blob;
			if (blob == null || other == null)
			{
				return blob == null && other == null;
			}
			return blob.SequenceEqual(other);
		}

		/// <summary>
		/// Hashes the array contents, so two BlobValues that are Equal give the same hash code. A
		/// null blob hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			if (blob == null)
			{
				return 0;
			}
			// For bytes {1, 2} the hash is 17*31+1 = 528, then 528*31+2 = 16370; unchecked lets
			// long arrays wrap around instead of throwing.
			int hash = 17;
			foreach (byte b in blob)
			{
				hash = unchecked(hash * 31 + b);
			}
			return hash;
		}

		/// <summary>
		/// The casts to object compare references, so the operator does not call itself; null
		/// equals only null, and otherwise Equals compares contents.
		/// </summary>
		public static bool operator ==(BlobValue left, BlobValue right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(BlobValue left, BlobValue right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		/// <summary>
		/// Returns the wrapped array itself, so writes through it change the BlobValue's contents.
		/// </summary>
		public static implicit operator byte[](BlobValue other)
		{
			return other.blob;
		}

		/// <summary>
		/// The new BlobValue shares the given array; nothing is copied.
		/// </summary>
		public static explicit operator BlobValue(byte[] other)
		{
			return new BlobValue(other);
		}
	}
	/// <summary>
	/// Its constants equal the Code column of Mappings and the TypeId that each wrapper shown here
	/// returns.
	/// </summary>
	internal class TypeCodes
	{
		public const ushort CodeU8 = 1;

		public const ushort CodeU16 = 2;

		public const ushort CodeU32 = 3;

		public const ushort CodeU64 = 4;

		public const ushort CodeS8 = 5;

		public const ushort CodeS16 = 6;

		public const ushort CodeS32 = 7;

		public const ushort CodeS64 = 8;

		public const ushort CodeD32 = 9;

		public const ushort CodeD64 = 10;

		public const ushort CodeBool = 11;

		public const ushort CodeBlob = 20;

		public const ushort CodeStringA = 21;

		public const ushort CodeStringW = 22;

		/// <summary>
		/// Linear, case-sensitive search by Name that returns the first match, or null if none
		/// matches; it reads the public static Mappings field on each call, so a replaced array is
		/// seen at once.
		/// </summary>
		public static TypeMapping FindMapping(string name)
		{
			TypeMapping[] mappings = Mappings;
			for (int i = 0; i < mappings.Length; i++)
			{
				TypeMapping mapping = mappings[i];
				if (mapping.Name == name)
				{
					return mapping;
				}
			}
			return null;
		}

		/// <summary>
		/// T must be creatable by Activator.CreateInstance, which for a class means a public
		/// parameterless constructor. A value implementing IPacket is filled by Read with version
		/// 1; any other T is returned freshly constructed with nothing read.
		/// </summary>
		public static void ReadInstance<T>(BinaryReader reader, out T value)
		{
			value = Activator.CreateInstance<T>();
			IPacket packet = (object)value as IPacket;
			if (packet != null)
			{
				packet.Read(reader, 1);
			}
		}

		/// <summary>
		/// Same as ReadInstance.
		/// </summary>
		public static void ReadInto<T>(BinaryReader reader, out T value)
		{
			ReadInstance(reader, out value);
		}

		/// <summary>
		/// Emits 7-bit groups, lowest first, setting the top bit on every byte that has more to
		/// follow. For 300: 300 &amp; 127 = 44 with 2 left, so 0xAC, then 0x02. Zero is written up
		/// front because the loop only runs while value is positive.
		/// </summary>
		public static void WriteVarint(int value, BinaryWriter writer)
		{
			if (value == 0)
			{
				writer.Write((byte)0);
				return;
			}
			while (value > 0)
			{
				byte current = (byte)(value & 127);
				if ((value >>= 7) > 0)
				{
					current |= 128;
				}
				writer.Write(current);
			}
		}

		/// <summary>
		/// Reverses WriteVarint: each byte's low 7 bits are shifted left by 7 times its position
		/// and ORed in until a byte with a clear top bit arrives. Reading 0xAC 0x02 gives 44 | (2
		/// &lt;&lt; 7) = 300. Reaching the end of the stream throws EndOfStreamException from
		/// ReadByte.
		/// </summary>
		public static int ReadVarint(BinaryReader reader)
		{
			int value = 0;
			int shift = 0;
			while (true)
			{
				byte current = reader.ReadByte();
				value |= (current & 127) << 7 * shift;
				if ((current & 128) != 128)
				{
					return value;
				}
				shift++;
			}
		}

		public TypeCodes()
		{
		}

		/// <summary>
		/// Each row gives name, CLR type, wrapper type, alias and code, and the alias repeats the
		/// name in every row. TStringA and TStringW both map to string, so ClrType alone does not
		/// single out one row.
		/// </summary>
		public static TypeMapping[] Mappings = new TypeMapping[]
		{
			new TypeMapping("TU8", typeof(byte), typeof(ByteValue), "TU8", 1),
			new TypeMapping("TU16", typeof(ushort), typeof(UInt16Value), "TU16", 2),
			new TypeMapping("TU32", typeof(uint), typeof(UInt32Value), "TU32", 3),
			new TypeMapping("TU64", typeof(ulong), typeof(UInt64Value), "TU64", 4),
			new TypeMapping("TS8", typeof(sbyte), typeof(SByteValue), "TS8", 5),
			new TypeMapping("TS16", typeof(short), typeof(Int16Value), "TS16", 6),
			new TypeMapping("TS32", typeof(int), typeof(Int32Value), "TS32", 7),
			new TypeMapping("TS64", typeof(long), typeof(Int64Value), "TS64", 8),
			new TypeMapping("TD32", typeof(float), typeof(SingleValue), "TD32", 9),
			new TypeMapping("TD64", typeof(double), typeof(DoubleValue), "TD64", 10),
			new TypeMapping("TBool", typeof(bool), typeof(BoolValue), "TBool", 11),
			new TypeMapping("TBlob", typeof(byte[]), typeof(BlobValue), "TBlob", 20),
			new TypeMapping("TStringA", typeof(string), typeof(AsciiStringValue), "TStringA", 21),
			new TypeMapping("TStringW", typeof(string), typeof(UnicodeStringValue), "TStringW", 22)
		};

		internal class TypeMapping
		{
			public string Name;

			public string Alias;

			public Type ClrType;

			public Type WrapperType;

			public ushort Code;

			public TypeMapping(string name, Type clrType, Type wrapperType, string alias, ushort code)
			{
				Name = name;
				Code = code;
				WrapperType = wrapperType;
				Alias = alias;
				ClrType = clrType;
			}
		}
	}
	/// <summary>
	/// size holds the encoded width in bytes, fixed by each subclass constructor (1, 2 or 4 here)
	/// or, for BlobValue, the array length.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Size = {m_nSizeInBytes}")]
	internal abstract class ValueBase : SerializableValue, IPacket
	{
		protected long size;

		public abstract Type ClrType
		{
			get;
		}

		public long Size
		{
			get
			{
				return size;
			}
		}

		/// <summary>
		/// WriteLength and ReadEnum form a matching pair over TypeCodes' varint format.
		/// </summary>
		protected void WriteLength(int length, BinaryWriter writer)
		{
			TypeCodes.WriteVarint(length, writer);
		}

		protected int ReadEnum(BinaryReader reader)
		{
			return TypeCodes.ReadVarint(reader);
		}

		/// <summary>
		/// Does nothing by default; each wrapper here overrides it to parse text into its raw
		/// value.
		/// </summary>
		public virtual void Receive(string text)
		{
		}

		protected ValueBase(long size)
		{
			this.size = size;
		}
	}
	/// <summary>
	/// Holds one byte, written and read with no length prefix, with TypeId 1 as in
	/// TypeCodes.CodeU8.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class ByteValue : ValueBase, IMessageSink
	{
		protected byte rawValue;

		public const byte ZEETA_SPECIFIC = 0, HANDLE_ERROR = 1, TIME_OUT = 2;

		public ByteValue() : base(1L)
		{
		}

		public ByteValue(byte value) : base(1L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 1;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(byte);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public byte Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		/// <summary>
		/// Marks the value as loaded through Kind once the byte is in; the version argument does
		/// not change the format.
		/// </summary>
		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadByte();
			Kind = PacketKind.Loaded;
		}

		/// <summary>
		/// Convert.ToByte takes decimal text from 0 to 255 and returns 0 for null; format and
		/// overflow errors are rethrown as ArgumentException.
		/// </summary>
		public override void Receive(string text)
		{
			try
			{
				rawValue = Convert.ToByte(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static implicit operator byte(ByteValue other)
		{
			return other.rawValue;
		}

		/// <summary>
		/// The (byte) cast keeps only the low 8 bits in the default unchecked context, so 300
		/// becomes 44 and -1 becomes 255.
		/// </summary>
		public static implicit operator ByteValue(int other)
		{
			return new ByteValue((byte)other);
		}

		public static implicit operator ByteValue(byte other)
		{
			return new ByteValue(other);
		}

		/// <summary>
		/// Static factory that reads one value with version 1; it overloads the instance Read by
		/// parameter count.
		/// </summary>
		public static ByteValue Read(BinaryReader reader)
		{
			ByteValue value = new ByteValue();
			value.Read(reader, 1);
			return value;
		}

		/// <summary>
		/// Casting to object keeps the operator from calling itself; null equals only null, and
		/// otherwise Equals compares raw values.
		/// </summary>
		public static bool operator ==(ByteValue left, ByteValue right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ByteValue left, ByteValue right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		/// <summary>
		/// Equal only to another ByteValue holding the same byte; any other type, a plain byte
		/// included, goes to the base comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is ByteValue)
			{
				return rawValue.Equals(((ByteValue)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	/// Signed one-byte counterpart of ByteValue with TypeId 5, following the same read, write,
	/// parse and comparison pattern.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class SByteValue : ValueBase, IMessageSink
	{
		protected sbyte rawValue;

		public SByteValue() : base(1L)
		{
		}

		public SByteValue(sbyte value) : base(1L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 5;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(sbyte);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public sbyte Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadSByte();
			Kind = PacketKind.Loaded;
		}

		public override void Receive(string text)
		{
			try
			{
				// Accepts decimal text from -128 to 127; anything else surfaces as
				// ArgumentException.
				rawValue = Convert.ToSByte(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static bool operator ==(SByteValue left, SByteValue right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(SByteValue left, SByteValue right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public static implicit operator sbyte(SByteValue other)
		{
			return other.rawValue;
		}

		public static implicit operator SByteValue(sbyte other)
		{
			return new SByteValue(other);
		}

		public static SByteValue Read(BinaryReader reader)
		{
			SByteValue value = new SByteValue();
			value.Read(reader, 1);
			return value;
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is SByteValue)
			{
				return rawValue.Equals(((SByteValue)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	/// Two-byte unsigned value with TypeId 2; BinaryWriter and BinaryReader use little-endian
	/// order, so 0x1234 is stored as 34 12.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class UInt16Value : ValueBase, IMessageSink
	{
		protected ushort rawValue;

		public UInt16Value() : base(2L)
		{
		}

		public UInt16Value(ushort value) : base(2L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 2;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(ushort);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public ushort Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadUInt16();
			Kind = PacketKind.Loaded;
		}

		public override void Receive(string text)
		{
			try
			{
				rawValue = Convert.ToUInt16(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static bool operator ==(UInt16Value left, UInt16Value right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(UInt16Value left, UInt16Value right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public static implicit operator ushort(UInt16Value other)
		{
			return other.rawValue;
		}

		public static implicit operator UInt16Value(ushort other)
		{
			return new UInt16Value(other);
		}

		public static UInt16Value Read(BinaryReader reader)
		{
			UInt16Value value = new UInt16Value();
			value.Read(reader, 1);
			return value;
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is UInt16Value)
			{
				return rawValue.Equals(((UInt16Value)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	/// Two-byte signed value with TypeId 6, holding -32768 to 32767 in little-endian order.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class Int16Value : ValueBase, IMessageSink
	{
		protected short rawValue;

		public Int16Value() : base(2L)
		{
		}

		public Int16Value(short value) : base(2L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 6;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(short);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public short Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadInt16();
			Kind = PacketKind.Loaded;
		}

		public override void Receive(string text)
		{
			try
			{
				rawValue = Convert.ToInt16(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static bool operator ==(Int16Value left, Int16Value right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(Int16Value left, Int16Value right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public static implicit operator short(Int16Value other)
		{
			return other.rawValue;
		}

		public static implicit operator Int16Value(short other)
		{
			return new Int16Value(other);
		}

		public static Int16Value Read(BinaryReader reader)
		{
			Int16Value value = new Int16Value();
			value.Read(reader, 1);
			return value;
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is Int16Value)
			{
				return rawValue.Equals(((Int16Value)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	/// Four-byte unsigned value with TypeId 3; BlobValue also uses it for its length prefix.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class UInt32Value : ValueBase, IMessageSink
	{
		protected uint rawValue;

		public UInt32Value() : base(4L)
		{
		}

		public UInt32Value(uint value) : base(4L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 3;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(uint);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public uint Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadUInt32();
			Kind = PacketKind.Loaded;
		}

		public override void Receive(string text)
		{
			try
			{
				// Convert.ToUInt32 rejects text such as "-1" with OverflowException, which
				// surfaces as ArgumentException.
				rawValue = Convert.ToUInt32(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static bool operator ==(UInt32Value left, UInt32Value right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(UInt32Value left, UInt32Value right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public static implicit operator uint(UInt32Value other)
		{
			return other.rawValue;
		}

		public static implicit operator UInt32Value(uint other)
		{
			return new UInt32Value(other);
		}

		/// <summary>
		/// Reinterprets the 32 bits in the default unchecked context: 4294967295 becomes -1, which
		/// BlobValue.Read then rejects as a negative length.
		/// </summary>
		public static implicit operator int(UInt32Value other)
		{
			return (int)other.rawValue;
		}

		/// <summary>
		/// Reverse reinterpretation, so -1 becomes 4294967295; BlobValue.Write uses this pair to
		/// turn an array length into an int.
		/// </summary>
		public static implicit operator UInt32Value(int other)
		{
			return new UInt32Value((uint)other);
		}

		public static UInt32Value Read(BinaryReader reader)
		{
			UInt32Value value = new UInt32Value();
			value.Read(reader, 1);
			return value;
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is UInt32Value)
			{
				return rawValue.Equals(((UInt32Value)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
	/// <summary>
	/// Four-byte signed value with TypeId 7, written and read in little-endian order like the other
	/// fixed-width wrappers.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.TypeConverter))]
	[Brimeto.Types.Data]
	internal class Int32Value : ValueBase, IMessageSink
	{
		protected int rawValue;

		public Int32Value() : base(4L)
		{
		}

		public Int32Value(int value) : base(4L)
		{
			rawValue = value;
		}

		public override ushort TypeId
		{
			get
			{
				return 7;
			}
		}

		public override Type ClrType
		{
			get
			{
				return typeof(int);
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(AttributeName="Value")]
		public int Value
		{
			get
			{
				return rawValue;
			}

			set
			{
				rawValue = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			writer.Write(rawValue);
		}

		public override void Read(BinaryReader reader, int version)
		{
			rawValue = reader.ReadInt32();
			Kind = PacketKind.Loaded;
		}

		public override void Receive(string text)
		{
			try
			{
				rawValue = Convert.ToInt32(text);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("Could not parse the input string", ex);
			}
		}

		public static bool operator ==(Int32Value left, Int32Value right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(Int32Value left, Int32Value right)
		{
			if ((object)left == null)
			{
				return (object)right != null;
			}
			return !left.Equals(right);
		}

		public static implicit operator int(Int32Value other)
		{
			return other.rawValue;
		}

		public static implicit operator Int32Value(int other)
		{
			return new Int32Value(other);
		}

		public static Int32Value Read(BinaryReader reader)
		{
			Int32Value value = new Int32Value();
			value.Read(reader, 1);
			return value;
		}

		public override string ToString()
		{
			return rawValue.ToString();
		}

		public override bool Equals(object obj)
		{
			if (obj is Int32Value)
			{
				return rawValue.Equals(((Int32Value)obj).rawValue);
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return rawValue.GetHashCode();
		}
	}
}
