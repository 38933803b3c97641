/*
 * Defines a data value with type id 35 holding a single-byte key, a 16-bit payload and a blob of
 * options. Write emits the three fields in declared order and Read restores them in that order,
 * marking the value Loaded or Faulted. Equals and the == operators compare all three fields, and
 * SessionBundle, PVarGetResponse and the commit requests embed it.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data()]
	internal class SessionInfo : SerializableValue
	{
		private ByteValue key;
		private UInt16Value payload;
		private BlobValue options;
		
		public const ushort TypeCode = 35;

		public SessionInfo ()
			: base()
		{ 
			// The parameterless constructor gives every field a fresh empty value so that Write
			// and Equals can run on a new instance.
			this.key = new ByteValue(); 
			this.payload = new UInt16Value(); 
			this.options = new BlobValue(); 
		}

		public SessionInfo(ByteValue key, UInt16Value payload, BlobValue options)
			: base()
		{
			this.key = key;
			this.payload = payload;
			this.options = options;
		}

		public ByteValue Key { get { return this.key; } set { this.key = value; } }
		public UInt16Value Payload { get { return this.payload; } set { this.payload = value; } }
		public BlobValue Options { get { return this.options; } set { this.options = value; } }
	
		public override ushort TypeId { get { return TypeCode; } }

		public override int GetHashCode() => 0;
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// An exact type match is required; for example, comparing against an object of any
			// other type defers to base.Equals instead of checking key, payload and options.
			if (obj.GetType() == typeof(SessionInfo)) {
				SessionInfo other = (SessionInfo)obj;
				if(!this.key.Equals(other.key)) return false;
				if(!this.payload.Equals(other.payload)) return false;
				if(!this.options.Equals(other.options)) return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SessionInfo left, SessionInfo right)
		{
			if((object)left == null && (object)right == null)
				return true;
			if((object)left == null) return false;
			return left.Equals(right);
		}
		public static bool operator !=(SessionInfo left, SessionInfo right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.key.Write(writer); }
				{ this.payload.Write(writer); }
				{ this.options.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<ByteValue>(reader, out this.key); }
				{ TypeCodes.ReadInstance<UInt16Value>(reader, out this.payload); }
				{ TypeCodes.ReadInstance<BlobValue>(reader, out this.options); }
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
