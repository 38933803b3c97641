/*
 * Holds a message of a UInt16Value status and a DoubleValue, identified by MessageType through
 * TypeId. Write emits status then sectors, and Read restores them in that order with
 * TypeCodes.ReadInstance. Read marks Kind Loaded on success, or Faulted before rethrowing.
 * Equality compares both fields, and every instance returns the same hash code.
 */
using System;
using System.IO;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class SectorMessage : SerializableValue
	{
		public const ushort MessageType = 5633;
		private UInt16Value status;
		private DoubleValue sectors;

		public SectorMessage()
		{
			this.status = new UInt16Value();
			this.sectors = new DoubleValue();
		}
		
		public SectorMessage(UInt16Value status, DoubleValue sectors)
		{
			this.status = status;
			this.sectors = sectors;
		}
		
		public UInt16Value Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
		
		public DoubleValue Sectors
		{
			get
			{
				return this.sectors;
			}
			set
			{
				this.sectors = value;
			}
		}
		
		public override ushort TypeId
		{
			get
			{
				return MessageType;
			}
		}
		
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an exact SectorMessage gets the field comparison; other types, subclasses among
			// them, defer to the base Equals.
			if (obj.GetType() != typeof(SectorMessage))
			{
				return base.Equals(obj);
			}
			SectorMessage other = (SectorMessage)obj;
			if (!this.status.Equals(other.status))
			{
				return false;
			}
			if (!this.sectors.Equals(other.sectors))
			{
				return false;
			}
			return true;
		}
		
		public static bool operator ==(SectorMessage left, SectorMessage right)
		{
			// Casting to object keeps these null checks from calling this operator again.
			return ((object)left == null) ? ((object)right == null) : left.Equals(right);
		}
		
		public static bool operator !=(SectorMessage left, SectorMessage right)
		{
			return !(left == right);
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.status.Write(writer);
				this.sectors.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// If reading sectors throws, status already holds the new value.
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.status);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.sectors);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
