/*
 * Defines the reply that carries a list of 16-bit values, sharing type code 233 with the request
 * that asks for it. The body is the list alone, so Write and Read each make exactly one call on
 * the list.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Mapping()]
	internal class PVarGetIdListResponse : ReadableValue<PVarGetIdListResponse>
	{
		/// <summary>
		/// Set to a new empty list by the parameterless constructor; the other constructor stores
		/// the given list as is, including null.
		/// </summary>
		private ItemList<UInt16Value> items;
		
		public const byte TypeCode = 233;

		public PVarGetIdListResponse() 
		{ 
			this.items = new ItemList<UInt16Value>();
		}

		public PVarGetIdListResponse(ItemList<UInt16Value> items)
		{
			this.items = items;
		}

		public UInt16Value[] Items { get { return (UInt16Value[])this.items; } set { this.items = (ItemList<UInt16Value>)value; } }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PVarGetIdList"; } }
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
