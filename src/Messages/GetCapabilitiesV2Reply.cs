/*
 * Holds the reply for command code 30: a list of HeaderRecord2 items followed by a list of
 * WorkspaceState entries, written and read back to back. Read must take the lists in the order
 * Write emits them, items then entries, and sets Kind to Loaded once both are read. Unlike the
 * command 15 reply it is not marked Obsolete and reports descriptor 3.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class GetCapabilitiesV2Reply : ReadableValue<GetCapabilitiesV2Reply>
	{
		private ItemList<HeaderRecord2> _items;
		private ItemList<WorkspaceState> _entries;
		public const byte CommandCode = 30;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetCapabilitiesV2Reply()
		{
			
			// Non-null empty lists let a default-built reply be written immediately.
			_items = new ItemList<HeaderRecord2>();
			
			_entries = new ItemList<WorkspaceState>();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="items">The HeaderRecord2 list to be placed</param>
		/// <param name="entries">The WorkspaceState list to be placed</param>
		public GetCapabilitiesV2Reply(ItemList<HeaderRecord2> items, ItemList<WorkspaceState> entries)
		{

			_items = items;
			_entries = entries;

		}

		#region Properties
		
		public HeaderRecord2[] Items
		{
			get { return (HeaderRecord2[])_items; }
			set { _items = (ItemList<HeaderRecord2>)value; }
		}
		
		public WorkspaceState[] Entries
		{
			get { return (WorkspaceState[])_entries; }
			set { _entries = (ItemList<WorkspaceState>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetCapabilitiesV2"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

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
				
				// If reading the entries throws, _items already holds the newly read list, while
				// Kind becomes Faulted and the exception is rethrown.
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
