using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class BoolValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class BoolValue holds a parameter of type bool.
	/// </summary>
	[DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(BooleanConverter))]
	[Brimeto.Types.Data]
	internal class BoolValue : ValueBase, IMessageSink
	{
		#region public flags

		/// <summary>
		/// true value for the bool definition
		/// </summary>
		public const byte TrueValue = 1;

		/// <summary>
		/// false value for the bool definition
		/// </summary>
		public const byte FalseValue = 0;

		#endregion

		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		public BoolValue() : base (1)
		{
			RawValue = false;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public BoolValue(bool v) : base(1)
		{
			RawValue = v;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="v">Initial value</param>
		public BoolValue(BoolValue v) : base(1)
		{
			RawValue = v.RawValue;
		}

		#endregion

		#region public properties

		/// <summary>
		/// the byte code of this dataitem
		/// </summary>
		public override UInt16 TypeId
		{
			get { return 11; }
		}

		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(bool); }
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		[Browsable(false)]
		public bool Value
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
			#region translated code

			byte _BoolVal;
			// The flag goes on the wire as one byte, 1 for true and 0 for false.
			_BoolVal = this.RawValue == true ? TrueValue : FalseValue;
			bw.Write(_BoolVal);

			#endregion
		}

		/// <summary>
		/// function reads value from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			#region translated code

			// Exactly one byte is consumed, matching the base size of 1.
			byte _BoolVal = br.ReadByte();

			switch(_BoolVal)
			{
				case TrueValue:
					RawValue = true;
					break;

				case FalseValue:
					RawValue = false;
					break;

				// Any byte other than 0 or 1 reads as true, so for example 2 or 255 both become
				// true.
				default:
					RawValue = true;
					break;
			}

			Kind = PacketKind.Loaded;

			#endregion
		}

		/// <summary>
		/// function tries to parse a string as local
		/// </summary>
		/// <param name="as_text">the text representation of the value</param>
		public override void Receive(string as_text)
		{
			try
			{
				// Convert.ToBoolean accepts only "True" or "False" in any case; "1" or "0" fail
				// and are rethrown as ArgumentException. Null gives false.
				this.RawValue = Convert.ToBoolean(as_text);
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}


		/// <summary>
		/// implicit conversion to bool
		/// </summary>
		public static implicit operator bool(BoolValue other)
		{
			return other.RawValue;
		}

		/// <summary>
		/// implicit conversion from bool
		/// </summary>
		public static implicit operator BoolValue(bool other)
		{
			return new BoolValue(other);
		}

		/// <summary>
		/// function to construct an object out of a binary data stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <returns>instance of the given type initialized with data from the binary reader</returns>
		public static BoolValue Read(BinaryReader br)
		{
			BoolValue p = new BoolValue();
			p.Read(br, 1);
			return p;
		}
				

		/// <summary>
		/// implement operator == (must be overridden, because == is overridden)
		/// </summary>
		public static bool operator ==(BoolValue a, BoolValue b)
		{
			// The object casts avoid calling this operator again for the null checks.
			if ((object)a == null)
			{
				if ((object)b == null)
					return true;
				else
					return false;
			}

			// Uses IsEqualTo rather than Equals, so a derived type with the same flag compares
			// unequal.
			return a.IsEqualTo(b);
		}

		/// <summary>
		/// implement !=
		/// </summary>
		public static bool operator !=(BoolValue a, BoolValue b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
					return false;
				else
					return true;
			}

			return !(a.IsEqualTo(b));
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
			// A non-BoolValue argument becomes null through the as cast, so Equals returns false
			// for it.
			return IsEqualTo(obj as BoolValue);
		}

		/// <summary>
		/// performs a bool compare
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public bool Matches(bool obj)
		{
			return IsEqualTo(new BoolValue(obj));
		}

		/// <summary>
		/// performs a bool compare
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public bool IsEqualTo(BoolValue obj)
		{
			if ((object)obj == null)
				return false;

			// If run-time types are not exactly the same, return false.
			if (this == (object)obj) return true;
			// Exact runtime types must match; a subclass instance holding the same flag is not
			// equal.
			if (GetType() != obj.GetType()) return false;

			// Return true if the fields match.
			return RawValue.Equals(obj.RawValue);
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
		protected bool RawValue;
	}
}
