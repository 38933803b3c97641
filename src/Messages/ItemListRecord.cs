/*
 * Carries a list of Span items as a binary record under code 6967. Write delegates to the list's
 * own Write, Read rebuilds it through TypeCodes.ReadInstance and sets Kind to Loaded or, on
 * failure, Faulted before rethrowing, and Equals compares contents through IsEqualTo.
 */
#pragma warning disable 1591

using System;
using System.IO;
namespace Messages
{
	[global::Messages.RootAttribute()]
	internal class ItemListRecord : BinaryRecord
	{
		private ItemList<Span> items;
		public const ushort MessageTypeCode = 6967;
		public ItemListRecord()
		{
			this.items = new ItemList<Span>();
		}

		public ItemListRecord(ItemList<Span> items)
		{
			this.items = items;
		}
		/// <summary>
		/// The property converts between Span[] and ItemList&lt;Span&gt; through conversions
		/// defined for ItemList&lt;Span&gt;, in both directions.
		/// </summary>
		public Span[] Items { get { return (Span[]) this.items; } set { this.items = (ItemList<Span>) value; } }
		public override ushort WireId { get { return MessageTypeCode; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 27; } }
		public override int GetHashCode()
		{
			// A constant hash stays consistent with Equals over the settable list.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an exact ItemListRecord compares item contents; other objects fall to
			// base.Equals.
			if (obj.GetType() == typeof(ItemListRecord))
			{
				ItemListRecord other = (ItemListRecord) obj;
				if (!this.items.IsEqualTo(other.items))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(ItemListRecord left, ItemListRecord right)
		{
			// The object casts avoid recursion into this operator; null equals only null.
			if ((object) left == null)
			{
				return (object) right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ItemListRecord left, ItemListRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.items.Write(writer);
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
				TypeCodes.ReadInstance<ItemList<Span>>(reader, out this.items);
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
