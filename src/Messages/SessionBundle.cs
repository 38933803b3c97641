/*
 * Defines a data value pairing a SessionState2 with a SessionInfo under type id 37. Write emits
 * the primary part and then the secondary, and Read restores them in that same order. Equality
 * compares both parts field by field.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data()]
	internal class SessionBundle : SerializableValue
	{
		private SessionState2 primary;
		private SessionInfo secondary;
		
		public const ushort TypeCode = 37;

		public SessionBundle ()
			: base()
		{ 
			this.primary = new SessionState2(); 
			this.secondary = new SessionInfo(); 
		}

		public SessionBundle(SessionState2 primary, SessionInfo secondary)
			: base()
		{
			this.primary = primary;
			this.secondary = secondary;
		}

		public SessionState2 Primary { get { return this.primary; } set { this.primary = value; } }
		public SessionInfo Secondary { get { return this.secondary; } set { this.secondary = value; } }
	
		public override ushort TypeId { get { return TypeCode; } }

		/// <summary>
		/// Returns 0 for every instance, which stays consistent with Equals whatever the fields
		/// hold.
		/// </summary>
		public override int GetHashCode() => 0;
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only an object of exactly this type is compared by parts; any other type, including
			// a subclass, falls through to base.Equals.
			if (obj.GetType() == typeof(SessionBundle)) {
				SessionBundle other = (SessionBundle)obj;
				if(!this.primary.Equals(other.primary)) return false;
				if(!this.secondary.Equals(other.secondary)) return false;
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SessionBundle left, SessionBundle right)
		{
			// Two nulls are equal and a null left side is unequal; a null right side reaches
			// Equals, which returns false for null.
			if((object)left == null && (object)right == null)
				return true;
			if((object)left == null) return false;
			return left.Equals(right);
		}
		public static bool operator !=(SessionBundle left, SessionBundle right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.primary.Write(writer); }
				{ this.secondary.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<SessionState2>(reader, out this.primary); }
				{ TypeCodes.ReadInstance<SessionInfo>(reader, out this.secondary); }
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
