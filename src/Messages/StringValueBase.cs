using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class StringValueBase
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class StringValueBase is the base class of the string parameters.
	/// </summary>
	/// <typeparam name="T">the derived string type</typeparam>
	[DebuggerDisplay("Value = {m_value}")]
	internal abstract class StringValueBase<T> : ValueBase where T : StringValueBase<T>, new()
	{
		/// <summary>
		/// parameter value
		/// </summary>
		protected string RawText = string.Empty;

		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		protected StringValueBase()
		: base(0)
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="as_text">Initial value</param>
		protected StringValueBase(string as_text)
		: base(0)
		{
			// Size, not RawText, receives the text so the length limit and byte size are applied.
			RawText = string.Empty;
			Size = as_text;
		}
		#endregion

		#region public properties
		/// <summary>
		/// the type which is hold by this dataitem
		/// </summary>
		public override Type ClrType
		{
			get { return typeof(string); }
		}

		/// <summary>
		/// Defines if there is a 16 bit representation
		/// </summary>
		public virtual bool IsUnicode
		{
			get { return false; }
		}

		/// <summary>
		/// the maximum number of characters, -1 if unlimited
		/// </summary>
		public virtual int MaxLength
		{
			get { return -1; }
		}

		/// <summary>
		/// the text, cut to the maximum length
		/// </summary>
		[XmlIgnore]
		public new string Size
		{
			get { return RawText; }
			set
			{
				// A MaxLength of -1 means no limit; otherwise longer text is cut, e.g. MaxLength 4
				// turns "abcdef" into "abcd".
				if (MaxLength != -1 && value.Length > MaxLength)
					RawText = value.Substring(0, MaxLength);
				else
					RawText = value;

				// The stored byte size must follow every text change, so it is recomputed after
				// each assignment.
				ComputeSize();
			}
		}

		/// <summary>
		/// Value property
		/// </summary>
		[XmlElement(ElementName = "Value")]
		public string ValueEscaped
		{
			get
			{
				// Spaces are encoded by EncodeName as _x0020_ and turned back into plain spaces
				// for readable XML; DecodeName on set restores any remaining escapes.
				string encoded = XmlConvert.EncodeName(Size);

				if (encoded != null)
					return encoded.Replace("_x0020_", " ");
				else
					return "";
			}

			set
			{
				Size = XmlConvert.DecodeName(value);
			}
		}
		#endregion

		/// <summary>
		/// function calculates the number of bytes of the text
		/// </summary>
		/// <returns>the size in bytes</returns>
		public long ComputeSize()
		{
			// Unicode text takes 2 bytes per UTF-16 code unit, so "abc" is 6 bytes, and ASCII
			// takes 1 byte each, so 3.
			if (IsUnicode)
				size = 2 * RawText.Length;
			else
				size = RawText.Length;
			return size;
		}

		/// <summary>
		/// function takes the string as value
		/// </summary>
		/// <param name="as_text">the text representation of the value</param>
		public override void Receive(string as_text)
		{
			try
			{
				// Assigning through Size applies the MaxLength cut and the size recomputation.
				this.Size = as_text;
			}
			catch (Exception e) { throw new ArgumentException("Could not parse the input string", e); }
		}

		/// <summary>
		/// function writes the length and the text to binary stream
		/// </summary>
		/// <param name="bw">binary writer</param>
		public override void Write(BinaryWriter bw)
		{
			Encoding encoding = Encoding.ASCII;
			if (IsUnicode)
				encoding = Encoding.Unicode;

			// With the ASCII encoding, characters outside 7-bit ASCII become '?' in the bytes.
			byte[] bytes = encoding.GetBytes(RawText);
			// The length prefix is the byte count, not the character count, written as a 4-byte
			// integer before the text.
			bw.Write((int)(UInt32Value)bytes.Length);
			bw.Write(bytes);
		}

		/// <summary>
		/// function reads the length and the text from binary stream
		/// </summary>
		/// <param name="br">binary reader</param>
		/// <param name="itemCount">the number of items, should be 1</param>
		public override void Read(BinaryReader br, int itemCount)
		{
			UInt32Value length = new UInt32Value();
			length.Read(br, 1);
			// If the stream ends early, ReadBytes returns fewer bytes than the prefix states, and
			// only those are decoded.
			byte[] bytes = br.ReadBytes((int)length);

			// Assigning through Size applies the length cut and recomputes the byte size after
			// reading.
			if (IsUnicode)
				Size = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
			else
				Size = Encoding.ASCII.GetString(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// implements the method ToString()
		/// </summary>
		/// <returns>the string representation of the value</returns>
		public override string ToString()
		{
			return RawText.ToString();
		}

		/// <summary>
		/// implement the method Equals() (must be overridden, because == is overridden)
		/// </summary>
		/// <param name="obj">the object to be compared</param>
		/// <returns>true: objects are equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return base.Equals(obj);

			// Another StringValueBase of the same T, or a subclass of T, compares by text; a plain
			// string also compares by its text.
			if (obj is T || obj.GetType().GetTypeInfo().IsSubclassOf(typeof(T)))
				return RawText.Equals(((StringValueBase<T>)obj).RawText);

			// Comparing with a string matches by ordinal text, but string.Equals in the other
			// direction does not return true, so equality is not symmetric.
			if (obj is string)
				return RawText.Equals((string)obj);

			return base.Equals(obj);
		}

		/// <summary>
		/// overridden GetHashCode
		/// </summary>
		/// <returns>the hash code of this object</returns>
		public override int GetHashCode()
		{
			return RawText.GetHashCode();
		}

		/// <summary>
		/// implement the == operators
		/// </summary>
		public static bool operator ==(StringValueBase<T> a, StringValueBase<T> b)
		{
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
		public static bool operator !=(StringValueBase<T> a, StringValueBase<T> b)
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
		/// implement implicit values
		/// </summary>
		public static implicit operator string(StringValueBase<T> other)
		{
			return other.RawText;
		}

		/// <summary>
		/// implement explicit values
		/// </summary>
		public static explicit operator StringValueBase<T>(string other)
		{
			// The T constructed through new() gets its text set directly, so MaxLength and the
			// byte size are not applied.
			T item = new T();
			item.RawText = other;
			return item;
		}
	}
}
