using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class SerializableObject
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class SerializableObject is the base class for all enum.
	/// </summary>
	internal abstract class SerializableObject
	{
		private PacketKind kind;

		/// <summary>
		/// the state of the data
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public PacketKind Kind
		{
			get { return kind; }
			protected set { kind = value; }
		}


		/// <summary>
		/// returns true if the data has been initialized
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool IsValid
		{
			// Only a read from a stream sets Loaded, so values built in code report not valid.
			get { return (this.Kind == PacketKind.Loaded); }
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <typeparam name="T">type to instantiate</typeparam>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static T Read<T>(BinaryReader br)
		{
			T p;
			TypeCodes.ReadInstance(br, out p);
			return p;
		}

		/// <summary>
		/// private method to help with deserialization works with SerializableObject derived classes
		/// </summary>
		/// <typeparam name="T">derived type</typeparam>
		/// <param name="br">binary reader</param>
		/// <returns>a new instance of the defined type</returns>
		protected static object ReadEnum<T>(BinaryReader br)
		{
			Type t = typeof(T);
			// For a non-enum T, nothing is read from the stream and default(T) is returned boxed.
			if (!t.GetTypeInfo().IsEnum) return default(T);

			// The width of the underlying type decides how many bytes are read, from 1 for byte up
			// to 8 for long.
			Type underlyingType = Enum.GetUnderlyingType(t);

			if(underlyingType == typeof(Byte))
			{
				// handle enum of type byte
				return Enum.ToObject(t, br.ReadByte ());
			}
			else
			if(underlyingType == typeof(SByte))
			{
				// handle enum of type sbyte
				return Enum.ToObject(t, br.ReadSByte ());
			}
			else if(underlyingType == typeof(Int16))
			{
				return Enum.ToObject(t, br.ReadInt16 ());
			}
			else if(underlyingType == typeof(UInt16))
			{
				return Enum.ToObject(t, br.ReadUInt16 ());
			}
			else if(underlyingType == typeof(Int32))
			{
				return Enum.ToObject(t, br.ReadInt32 ());
			}
			else if(underlyingType == typeof(UInt32))
			{
				return Enum.ToObject(t, br.ReadUInt32 ());
			}
			else if(underlyingType == typeof(Int64))
			{
				return Enum.ToObject(t, br.ReadInt64 ());
			}
			else if(underlyingType == typeof(UInt64))
			{
				return Enum.ToObject(t, br.ReadUInt64 ());
			}
			return default(T);
		}

		/// <summary>
		/// Same as ReadEnum.
		/// </summary>
		protected static object ReadObject<T>(BinaryReader br)
		{
			return ReadEnum<T>(br);
		}

		/// <summary>
		/// Same as WriteEnum.
		/// </summary>
		protected static void WriteObject<T>(object ai, BinaryWriter bw)
		{
			WriteEnum<T>(ai, bw);
		}

		/// <summary>
		/// private helper function to write an enum
		/// </summary>
		/// <typeparam name="T">derived type</typeparam>
		/// <param name="ai">the value to be written</param>
		/// <param name="bw">binary writer</param>
		protected static void WriteEnum<T>(object ai, BinaryWriter bw)
		{
			Type t = typeof(T);
			// For a non-enum T, nothing is written, so the stream does not advance.
			if (!t.GetTypeInfo().IsEnum) return;

			Type underlyingType = Enum.GetUnderlyingType(t);

			if(underlyingType == typeof(Byte))
			{
				// Unboxing casts need ai to be boxed as exactly the underlying type or as an enum
				// with that underlying type; otherwise InvalidCastException is thrown.
				bw.Write ((byte)ai);
			}
			else
			if(underlyingType == typeof(SByte))
			{
				bw.Write ((sbyte)ai);
			}
			else if(underlyingType == typeof(Int16))
			{
				bw.Write ((Int16)ai);
			}
			else if(underlyingType == typeof(UInt16))
			{
				bw.Write ((UInt16)ai);
			}
			else if(underlyingType == typeof(Int32))
			{
				bw.Write ((Int32)ai);
			}
			else if(underlyingType == typeof(UInt32))
			{
				bw.Write ((UInt32)ai);
			}
			else if(underlyingType == typeof(Int64))
			{
				bw.Write ((Int64)ai);
			}
			else if(underlyingType == typeof(UInt64))
			{
				bw.Write ((UInt64)ai);
			}
		}
	}

	//////////////////////////////////////////////////////////////////
	// Class SerializableValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class SerializableValue is the base type of all parameters. It
	/// provides functions to marshal code structures
	/// </summary>
	internal abstract class SerializableValue : SerializableObject, IPacket , ITypedValue
	{
		/// <summary>
		/// the byte code of this dataitem
		/// </summary>
		[System.ComponentModel.Category("Static")]
		public abstract ushort TypeId { get;}
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		protected SerializableValue()
		{
		}

		#endregion

		/// <summary>
		/// function to read the content from a binary reader
		/// this function resets term written status
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, normally 1</param>
		public virtual void Read(BinaryReader br, int itemCount)
		{
		}

		/// <summary>
		/// function to write the content to a binary stream
		/// </summary>
		/// <param name="bw">binary writer</param>
		public virtual void Write(BinaryWriter bw)
		{
		}
		
		/// <summary>
		/// override equality operator
		/// </summary>
		/// <param name="a">value 1</param>
		/// <param name="b">value 2</param>
		/// <returns>true if values are identical, false ortherwise</returns>
		public static bool operator == (SerializableValue a, SerializableValue b)
		{
			// The object casts avoid calling this operator recursively; two nulls are equal, one
			// null is not.
			if ((object)a == null)
				return (object)b == null;

			if ((object)b == null)
				return false;

			return a.Equals(b);
		}
		
		/// <summary>
		/// override unequality operator
		/// </summary>
		/// <param name="a">value 1</param>
		/// <param name="b">value 2</param>
		/// <returns>true if values are different, false ortherwise</returns>
		public static bool operator != (SerializableValue a, SerializableValue b)
		{
			// Defined through == so the two operators can never disagree.
			return !(a == b);
		}
		
		/// <summary>
		/// hashcode override returns a constant
		/// </summary>
		/// <returns>the hashcode</returns>
		public override int GetHashCode()
		{
			// A constant hash keeps any Equals override consistent but puts every instance in one
			// hash bucket.
			return 0;
		}
		
		/// <summary>
		/// override equals operator
		/// </summary>
		/// <param name="obj">object to compare</param>
		/// <returns>true if this object is identical to the other one</returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// function to construct an instance of T out of a binary stream
		/// </summary>
		/// <typeparam name="T">the type to instantiate</typeparam>
		/// <param name="data">byte data stream</param>
		/// <returns>the initialized instance</returns>
		public static T FromBytes<T>(byte[] data) where T : SerializableValue, new()
		{
			// The reader and stream are not disposed; the stream holds only the given array.
			BinaryReader br = new BinaryReader(new MemoryStream(data));

			T p = new T();
			// The whole array length is passed as itemCount, although the scalar Read overrides
			// ignore it and read their fixed width.
			p.Read(br, data.Length);
			return p;
		}
	}
}
