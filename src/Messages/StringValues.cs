using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class AsciiStringValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class AsciiStringValue is derived from
	/// the class StringValueBase.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Brimeto.Types.Data]
	internal class AsciiStringValue : StringValueBase<AsciiStringValue>, IMessageSink
	{
		///<summary>
		/// default constructor
		///</summary>
		public AsciiStringValue()
		{
		}

		/// <summary>
		/// The text goes through the base constructor, so it is cut to MaxLength and sized at one
		/// byte per character.
		/// </summary>
		public AsciiStringValue(string as_text) : base(as_text)
		{
		}

		/// <summary>
		/// Type code written for ASCII strings; UnicodeStringValue uses a separate code.
		/// </summary>
		public override UInt16 TypeId { get { return 21;} }

		/// <summary>
		/// Defines if there is a 16 bit representation
		/// </summary>
		public override bool IsUnicode
		{
			get {return false;}
		}


		/// <summary>
		/// Reads a 4-byte length prefix followed by that many ASCII bytes.
		/// </summary>
		public static AsciiStringValue Read(BinaryReader br)
		{
			AsciiStringValue str = new AsciiStringValue();
			str.Read(br, 1);
			return str;
		}

		/// <summary>
		/// Override from string conversion
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// overridden GetHashCode
		/// </summary>
		/// <returns>the hash code of this object</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/// <summary>
		/// implement implicit values
		/// </summary>
		public static implicit operator string(AsciiStringValue other)
		{
			return other.RawText;
		}

		/// <summary>
		/// implement implicit values
		/// </summary>
		/// 
		public static implicit operator AsciiStringValue(string other)
		{
			// Converting from string uses the constructor, so the length cut and size are applied,
			// unlike the explicit base conversion.
			return new AsciiStringValue(other);
		}
		
		/// <summary>
		/// implement the == operators
		/// </summary>
		public static bool operator == (AsciiStringValue a, AsciiStringValue b)
		{
			// Casting to object avoids recursion into this operator for the null checks.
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
		/// implement the != operators
		/// </summary>
		public static bool operator != (AsciiStringValue a, AsciiStringValue b)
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
	}

	//////////////////////////////////////////////////////////////////
	// Class UnicodeStringValue
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class UnicodeStringValue is derived from
	/// the StringValueBase class. This is a wide character representation.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Value = {m_value}")]
	[TypeConverter(typeof(TypeConverter))]
	[Brimeto.Types.Data]
	internal class UnicodeStringValue : StringValueBase<UnicodeStringValue>, IMessageSink
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public UnicodeStringValue()
		{
		}

		/// <summary>
		/// The base constructor sizes the text at two bytes per character because IsUnicode is
		/// true.
		/// </summary>
		public UnicodeStringValue(string as_text) : base(as_text)
		{
		}
		
		/// <summary>
		/// Type code for UTF-16 strings; ASCII strings use a different code.
		/// </summary>
		public override UInt16 TypeId { get { return 22;} }

		/// <summary>
		/// Defines the interpretation format
		/// </summary>
		public override bool IsUnicode
		{
			// Drives both the 2-bytes-per-character size and UTF-16 little-endian encoding on the
			// wire.
			get {return true;}
		}

		/// <summary>
		/// implement implicit values
		/// </summary>
		public static implicit operator string (UnicodeStringValue other)
		{
			return other.RawText;
		}
		
		/// <summary>
		/// implement implicit values
		/// </summary>
		public static implicit operator UnicodeStringValue(string other)
		{
			return new UnicodeStringValue(other);
		}
		
		/// <summary>
		/// implement the == operators
		/// </summary>
		public static bool operator == (UnicodeStringValue a, UnicodeStringValue b)
		{
			// The object casts keep the null tests out of this operator.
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
		/// implement the != operators
		/// </summary>
		public static bool operator != (UnicodeStringValue a, UnicodeStringValue b)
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
		/// Reads a byte-count prefix followed by UTF-16 bytes; an odd count leaves the last byte
		/// decoded as a replacement character.
		/// </summary>
		public static UnicodeStringValue Read(BinaryReader br)
		{
			UnicodeStringValue str16 = new UnicodeStringValue();
			str16.Read(br, 1);
			return str16;
		}

		/// <summary>
		/// Override from string conversion
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// overridden GetHashCode
		/// </summary>
		/// <returns>the hash code of this object</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

	}
}
