/*
 * Defines a commit request whose body is a list of SessionInfo entries, each of which serializes
 * its own key, 16-bit value and blob. Type code 230 is shared with the empty reply in
 * PtVarCommitResponse.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Sequence()]
	internal class PtVarCommitRequest : ValueRecord<PtVarCommitRequest>
	{
		private ItemList<SessionInfo> items;
		
		public const byte TypeCode = 230;

		public PtVarCommitRequest() 
		{
			this.items = new ItemList<SessionInfo>();
		}

		public PtVarCommitRequest(ItemList<SessionInfo> items)
		{
			this.items = items;
		}

		/// <summary>
		/// Exposes the list as an array; the setter converts an assigned array back into the list
		/// type through its explicit conversion.
		/// </summary>
		public SessionInfo[] Items { get { return (SessionInfo[])this.items; } set { this.items = (ItemList<SessionInfo>)value; } }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PtVarCommit"; } }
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
				{ TypeCodes.ReadInstance<ItemList<SessionInfo>>(reader, out this.items); }
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
