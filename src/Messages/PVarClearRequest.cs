/*
 * Defines a request message whose whole body is one list of 16-bit values, written to and read
 * from a binary stream through the list's own serializer. Port reports the type code 235, and Read
 * marks the message Loaded or Faulted.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Sequence()]
	internal class PVarClearRequest : ValueRecord<PVarClearRequest>
	{
		private ItemList<UInt16Value> items;
		
		public const byte TypeCode = 235;

		public PVarClearRequest() 
		{
			this.items = new ItemList<UInt16Value>();
		}

		public PVarClearRequest(ItemList<UInt16Value> items)
		{
			this.items = items;
		}

		/// <summary>
		/// Converts between the stored list and an array in both directions through the list type's
		/// explicit conversions.
		/// </summary>
		public UInt16Value[] Items { get { return (UInt16Value[])this.items; } set { this.items = (ItemList<UInt16Value>)value; } }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PVarClear"; } }
		public override byte Level { get { return 25; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
	
		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.items.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out this.items); }
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
