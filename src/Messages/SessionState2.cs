/*
 * Defines a data value with type id 36 made of a 16-bit header, a data-pair record body and a
 * 32-bit trailer. Write and Read handle the fields in that order, so the byte layout is header,
 * body, trailer, and SessionBundle writes this value before its SessionInfo part.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data()]
	internal class SessionState2 : SerializableValue
	{
		private UInt16Value header;
		private DataPairRecord body;
		private UInt32Value trailer;
		
		public const ushort TypeCode = 36;

		public SessionState2 ()
			: base()
		{ 
			this.header = new UInt16Value(); 
			this.body = new DataPairRecord(); 
			// Unlike the other fields, the trailer is built from an explicit 0.
			this.trailer = new UInt32Value(0); 
		}

		public SessionState2(UInt16Value header, DataPairRecord body, UInt32Value trailer)
			: base()
		{
			this.header = header;
			this.body = body;
			this.trailer = trailer;
		}

		public UInt16Value Header { get { return this.header; } set { this.header = value; } }
		public DataPairRecord Body { get { return this.body; } set { this.body = value; } }
		public UInt32Value Trailer { get { return this.trailer; } set { this.trailer = value; } }
	
		public override ushort TypeId { get { return TypeCode; } }

		/// <summary>
		/// A constant hash keeps equal values hashing alike, since Equals compares all three
		/// fields.
		/// </summary>
		public override int GetHashCode() => 0;
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (obj.GetType() == typeof(SessionState2)) {
				SessionState2 other = (SessionState2)obj;
				if(!this.header.Equals(other.header)) return false;
				if(!this.body.Equals(other.body)) return false;
				if(!this.trailer.Equals(other.trailer)) return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SessionState2 left, SessionState2 right)
		{
			// Handles nulls before calling Equals so a null left operand never has a method called
			// on it; two nulls count as equal.
			if((object)left == null && (object)right == null)
				return true;
			if((object)left == null) return false;
			return left.Equals(right);
		}
		public static bool operator !=(SessionState2 left, SessionState2 right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.header.Write(writer); }
				{ this.body.Write(writer); }
				{ this.trailer.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<UInt16Value>(reader, out this.header); }
				{ TypeCodes.ReadInstance<DataPairRecord>(reader, out this.body); }
				{ TypeCodes.ReadInstance<UInt32Value>(reader, out this.trailer); }
				// Set only after the trailer is read; any exception on the way sets Faulted and is
				// rethrown.
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
