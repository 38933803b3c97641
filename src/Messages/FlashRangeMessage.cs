/*
 * Holds a message of three values, a BoolValue, a DoubleValue and an Int16Value, identified by
 * MessageType through TypeId. Write emits them in field order and Read restores them in that same
 * order, so the two methods must change together. Read sets Kind to Loaded after all three reads
 * succeed, or to Faulted before rethrowing. Equality compares all three fields, and every instance
 * returns the same hash code.
 */
using System;
using System.IO;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class FlashRangeMessage : SerializableValue
	{
		public const ushort MessageType = 5634;
		private BoolValue range;
		private DoubleValue sectors;
		private Int16Value settings;

		public FlashRangeMessage()
		{
			this.range = new BoolValue();
			this.sectors = new DoubleValue();
			this.settings = new Int16Value();
		}

		public FlashRangeMessage(BoolValue range, DoubleValue sectors, Int16Value settings)
		{
			this.range = range;
			this.sectors = sectors;
			this.settings = settings;
		}
		
		public BoolValue Range
		{
			get
			{
				return this.range;
			}
			set
			{
				this.range = value;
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
		
		public Int16Value Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
			}
		}
		
		public override ushort TypeId
		{
			get
			{
				return MessageType;
			}
		}
		
		/// <summary>
		/// A constant hash can never disagree with the field-based Equals below, since any two
		/// instances share it.
		/// </summary>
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
			// An object of any other type, subclasses included, falls through to the base
			// comparison instead of the field checks.
			if (obj.GetType() != typeof(FlashRangeMessage))
			{
				return base.Equals(obj);
			}
			FlashRangeMessage other = (FlashRangeMessage)obj;
			if (!this.range.IsEqualTo(other.range))
			{
				return false;
			}
			if (!this.sectors.Equals(other.sectors))
			{
				return false;
			}
			if (!this.settings.Equals(other.settings))
			{
				return false;
			}
			return true;
		}

		public static bool operator ==(FlashRangeMessage left, FlashRangeMessage right)
		{
			// A null left operand equals only a null right one; otherwise Equals handles the rest
			// and returns false for a null right.
			return ((object)left == null) ? ((object)right == null) : left.Equals(right);
		}
		
		public static bool operator !=(FlashRangeMessage left, FlashRangeMessage right)
		{
			return !(left == right);
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.range.Write(writer);
				this.sectors.Write(writer);
				this.settings.Write(writer);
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
				TypeCodes.ReadInstance<BoolValue>(reader, out this.range);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.sectors);
				TypeCodes.ReadInstance<Int16Value>(reader, out this.settings);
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
