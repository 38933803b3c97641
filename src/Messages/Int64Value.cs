using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Brimeto.Types;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class Int64Value
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class Int64Value holds a parameter of type long.
	/// </summary>
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Data]
	internal class Int64Value : ValueBase, IMessageSink
	{
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public Int64Value()
		: base(8)
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public Int64Value(long v)
		: base(8)
		{
			RawValue = v;
		}
		#endregion

		#region public properties
		/// <summary>
		/// the byte code of this dataitem
		/// </summary>
		public override UInt16 TypeId
		{
			get { return 8; }
		}

		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(long); }
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		[Browsable(false)]
		public long Value
		{
			get { return RawValue; }
			set { RawValue = value; }
		}

		#endregion


		/// <summary>
		/// function writes value to binary stream
		/// </summary>
		/// <param name="bw">binary writer</param>
		public override void Write(BinaryWriter bw)
		{
			bw.Write(RawValue);
		}

		/// <summary>
		/// function reads value from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			// Reads 8 little-endian bytes as a signed value, the same width Write emits; itemCount
			// is not used.
			RawValue = br.ReadInt64();
			// Only a read from the stream sets Loaded, so IsValid stays false for values set in
			// code.
			Kind = PacketKind.Loaded;
		}

		/// <summary>
		/// function tries to parse a string as local
		/// </summary>
		/// <param name="as_text">the text representation of the value</param>
		public override void Receive(string as_text)
		{
			try
			{
				// Convert.ToInt64 yields 0 for null; text beyond the long range fails and is
				// wrapped in ArgumentException.
				this.RawValue = Convert.ToInt64(as_text);
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}


		/// <summary>
		/// implement operator == (must be overridden, because == is overridden)
		/// </summary>
		public static bool operator ==(Int64Value a, Int64Value b)
		{
			// Comparing through object avoids calling this operator recursively.
			if ((object)a == null)
			{
				if ((object)b == null)
					return true;
				else
					return false;
			}
			
			return a.Equals(b);
		}

		/// <summary>
		/// implement !=
		/// </summary>
		public static bool operator !=(Int64Value a, Int64Value b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
					return false;
				else
					return true;
			}
			
			return !(a.Equals(b));
		}
		
		/// <summary>
		/// implicit conversion to long
		/// </summary>
		public static implicit operator long(Int64Value other)
		{
			// Throws NullReferenceException when the wrapper is null.
			return other.RawValue;
		}

		/// <summary>
		/// implicit conversion from long
		/// </summary>
		public static implicit operator Int64Value(long other)
		{
			return new Int64Value(other);
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static Int64Value Read(BinaryReader br)
		{
			Int64Value p = new Int64Value();
			p.Read(br, 1);
			return p;
		}

		/// <summary>
		/// implements the method ToString()
		/// </summary>
		/// <returns>the string representation of the value</returns>
		public override string ToString()
		{
			return RawValue.ToString();
		}

		/// <summary>
		/// implement the method Equals() (must be overridden, because == is overridden)
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			// Equality needs the same wrapper type; a UInt64Value holding the same number compares
			// through the base instead.
			if (obj is Int64Value)
				return RawValue.Equals(((Int64Value)obj).RawValue);
			else
				return base.Equals(obj);
		}

		/// <summary>
		/// overridden GetHashCode (Visual Studio Code Analysis complains otherwise)
		/// </summary>
		/// <returns>the hash code of this object</returns>
		public override int GetHashCode()
		{
			return RawValue.GetHashCode();
		}

		/// <summary>
		/// parameter value
		/// </summary>
		protected long RawValue;
	}
}
