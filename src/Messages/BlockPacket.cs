/*
 * Represents a message carrying a list of RoutePair entries, identified on the wire by MessageType
 * through WireId. The list is serialized by its own Write and restored by TypeCodes.ReadInstance.
 * Read records in Kind whether loading succeeded or failed. Equality compares the lists with
 * IsEqualTo, and every instance shares one hash code.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class BlockPacket : BinaryRecord
	{
		public const ushort MessageType = 4865;
		private ItemList<RoutePair> blocks;
		public BlockPacket()
		{
			this.blocks = new ItemList<RoutePair>();
		}
		
		public BlockPacket(ItemList<RoutePair> blocks)
		{
			this.blocks = blocks;
		}
		
		/// <summary>
		/// Converts between the stored ItemList and an array, in both directions, through the
		/// user-defined explicit conversions that these casts require.
		/// </summary>
		public RoutePair[] Blocks
		{
			get
			{
				return (RoutePair[])this.blocks;
			}
			set
			{
				this.blocks = (ItemList<RoutePair>)value;
			}
		}
		
		public override ushort WireId
		{
			get
			{
				return MessageType;
			}
		}
		
		public override ushort PayloadSize
		{
			get
			{
				// Fixed at 32, whatever the number of blocks held.
				return 32;
			}
		}
		
		public override byte Version
		{
			get
			{
				return 19;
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
			if (obj.GetType() != typeof(BlockPacket))
			{
				return base.Equals(obj);
			}
			BlockPacket other = (BlockPacket)obj;
			return this.blocks.IsEqualTo(other.blocks);
		}

		public static bool operator ==(BlockPacket left, BlockPacket right)
		{
			return ((object)left == null) ? ((object)right == null) : left.Equals(right);
		}
		
		public static bool operator !=(BlockPacket left, BlockPacket right)
		{
			return !(left == right);
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.blocks.Write(writer);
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
				TypeCodes.ReadInstance<ItemList<RoutePair>>(reader, out this.blocks);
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
