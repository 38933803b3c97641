using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Brimeto.Types;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class UInt64Value
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class UInt64Value holds a parameter of type unsigned long.
	/// </summary>
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Data]
	internal class UInt64Value : ValueBase, IMessageSink
	{
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public UInt64Value()
		: base(8)
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public UInt64Value(ulong v)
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
			get { return 4; }
		}

		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(ulong); }
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		[Browsable(false)]
		public ulong Value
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
			// BinaryWriter writes the ulong as 8 little-endian bytes, matching the 8 passed to the
			// base constructor; Read must consume the same 8 bytes.
			bw.Write(RawValue);
		}

		/// <summary>
		/// function reads value from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			// The itemCount argument is ignored; exactly one 8-byte value is read whatever count
			// is passed.
			RawValue = br.ReadUInt64();
			// Marking the value Loaded makes IsValid true; values set through the constructor or
			// Value property keep their default kind.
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
				// Convert.ToUInt64 returns 0 for a null string, and a negative or oversized number
				// fails with an overflow that is rethrown as ArgumentException.
				this.RawValue = Convert.ToUInt64(as_text);
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}


		/// <summary>
		/// implement operator == (must be overridden, because == is overridden)
		/// </summary>
		public static bool operator ==(UInt64Value a, UInt64Value b)
		{
			// The casts to object stop this check from calling the overloaded == again, which
			// would recurse without end.
			if ((object)a == null)
			{
				if ((object)b == null)
					return true;
				else
					return false;
			}
			
			// Reached only with a non-null a; a null b goes to Equals, which falls through to the
			// base comparison.
			return a.Equals(b);
		}

		/// <summary>
		/// implement !=
		/// </summary>
		public static bool operator !=(UInt64Value a, UInt64Value b)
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
		/// implicit conversion to ulong
		/// </summary>
		public static implicit operator ulong(UInt64Value other)
		{
			// A null wrapper throws NullReferenceException here, since there is no null check.
			return other.RawValue;
		}

		/// <summary>
		/// implicit conversion from ulong
		/// </summary>
		public static implicit operator UInt64Value(ulong other)
		{
			return new UInt64Value(other);
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static UInt64Value Read(BinaryReader br)
		{
			UInt64Value p = new UInt64Value();
			// The count of 1 matches a single scalar; this overload reads one value from the
			// stream.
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
			// Another wrapper type holding the same number is not equal here; it falls to the base
			// comparison instead.
			if (obj is UInt64Value)
				return RawValue.Equals(((UInt64Value)obj).RawValue);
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
		protected ulong RawValue;
	}
}
