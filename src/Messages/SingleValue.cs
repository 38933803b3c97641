using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Brimeto.Types;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class SingleValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class SingleValue holds a parameter of type float.
	/// </summary>
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Data]
	internal class SingleValue : ValueBase, IMessageSink
	{
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public SingleValue()
		: base(4)
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public SingleValue(float v)
		: base(4)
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
			get { return 9; }
		}

		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(float); }
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		[Browsable(false)]
		public float Value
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
			// A float is written as 4 bytes, matching the size of 4 given to the base constructor.
			bw.Write(RawValue);
		}

		/// <summary>
		/// function reads value from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			// Consumes exactly 4 bytes regardless of itemCount.
			RawValue = br.ReadSingle();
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
				// Convert.ToSingle parses with the current culture, so a decimal comma or point
				// depends on the machine settings; null gives 0.
				this.RawValue = Convert.ToSingle(as_text);
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}


		/// <summary>
		/// implement operator == (must be overridden, because == is overridden)
		/// </summary>
		public static bool operator ==(SingleValue a, SingleValue b)
		{
			// The object casts keep the null tests from re-entering this operator.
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
		public static bool operator !=(SingleValue a, SingleValue b)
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
		/// implicit conversion to float
		/// </summary>
		public static implicit operator float(SingleValue other)
		{
			return other.RawValue;
		}

		/// <summary>
		/// implicit conversion from Float
		/// </summary>
		public static implicit operator SingleValue(float other)
		{
			return new SingleValue(other);
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static SingleValue Read(BinaryReader br)
		{
			SingleValue p = new SingleValue();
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
			// float.Equals treats NaN as equal to NaN, unlike ==, so two NaN values compare equal
			// here and share a hash code.
			if (obj is SingleValue)
				return RawValue.Equals(((SingleValue)obj).RawValue);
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
		protected float RawValue;
	}
}
