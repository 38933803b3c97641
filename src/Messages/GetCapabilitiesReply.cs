/*
 * Holds the reply for command code 15, two typed lists of DocumentLayout items and
 * ExtendedStatusRecord entries, serialized back to back. Write emits the items list and then the
 * entries list, and Read fills the fields in that same order through TypeCodes.ReadInstance before
 * marking Kind Loaded, or Faulted before rethrowing. The array properties convert to and from the
 * ItemList fields by explicit casts.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping][Obsolete]
	class GetCapabilitiesReply : ReadableValue<GetCapabilitiesReply>
	{
		private ItemList<DocumentLayout> _items;
		private ItemList<ExtendedStatusRecord> _entries;
		public const byte CommandCode = 15;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetCapabilitiesReply()
		{
			
			// Both lists start non-null, so Write can be called on a fresh instance without a
			// NullReferenceException.
			_items = new ItemList<DocumentLayout>();
			
			_entries = new ItemList<ExtendedStatusRecord>();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="items">The DocumentLayout list to be placed</param>
		/// <param name="entries">The ExtendedStatusRecord list to be placed</param>
		public GetCapabilitiesReply(ItemList<DocumentLayout> items, ItemList<ExtendedStatusRecord> entries)
		{

			_items = items;
			_entries = entries;

		}

		#region Properties
		
		public DocumentLayout[] Items
		{
			// Each get and set goes through the ItemList conversion operators, so assigning an
			// array replaces the whole list field.
			get { return (DocumentLayout[])_items; }
			set { _items = (ItemList<DocumentLayout>)value; }
		}
		
		public ExtendedStatusRecord[] Entries
		{
			get { return (ExtendedStatusRecord[])_entries; }
			set { _entries = (ItemList<ExtendedStatusRecord>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetCapabilities"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }

		#endregion

		#region Actions

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_items.Write(writer);
				_entries.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}

		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				
				TypeCodes.ReadInstance(reader, out _items);
				
				TypeCodes.ReadInstance(reader, out _entries);
				Kind = PacketKind.Loaded;
				
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion
	}
}
