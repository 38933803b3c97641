using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Brimeto.Types;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class DoubleValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class DoubleValue holds a parameter of type double.
	/// </summary>
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Data]
	internal class DoubleValue : ValueBase, IMessageSink
	{
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public DoubleValue()
		: base(8)
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public DoubleValue(double v)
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
			get { return 10; }
		}

		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(double); }
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		[Browsable(false)]
		public double Value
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
			// A double is written as 8 bytes, matching the base size of 8.
			bw.Write(RawValue);
		}

		/// <summary>
		/// function reads value from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			// Reads exactly 8 bytes; itemCount is ignored.
			RawValue = br.ReadDouble();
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
				// Parsing follows the current culture, so text written on one machine may not
				// parse on another with a different decimal separator.
				this.RawValue = Convert.ToDouble(as_text);
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}


		/// <summary>
		/// implement operator == (must be overridden, because == is overridden)
		/// </summary>
		public static bool operator ==(DoubleValue a, DoubleValue b)
		{
			// Casting to object prevents recursion into this operator.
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
		public static bool operator !=(DoubleValue a, DoubleValue b)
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
		/// implicit conversion to double
		/// </summary>
		public static implicit operator double(DoubleValue other)
		{
			return other.RawValue;
		}

		/// <summary>
		/// implicit conversion from double
		/// </summary>
		public static implicit operator DoubleValue(double other)
		{
			return new DoubleValue(other);
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static DoubleValue Read(BinaryReader br)
		{
			DoubleValue p = new DoubleValue();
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
			// double.Equals counts NaN equal to NaN, keeping Equals consistent with GetHashCode.
			if (obj is DoubleValue)
				return RawValue.Equals(((DoubleValue)obj).RawValue);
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
		protected double RawValue;
	}
}
