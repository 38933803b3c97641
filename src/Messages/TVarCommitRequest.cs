/*
 * Defines a commit request with type code 231 whose body is a list of SessionInfo entries. It has
 * the same layout as PtVarCommitRequest and differs from it in Port and Label.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Sequence()]
	internal class TVarCommitRequest : ValueRecord<TVarCommitRequest>
	{
		private ItemList<SessionInfo> items;
		
		public const byte TypeCode = 231;

		public TVarCommitRequest() 
		{
			// A fresh empty list lets Write run before Items is assigned.
			this.items = new ItemList<SessionInfo>();
		}

		public TVarCommitRequest(ItemList<SessionInfo> items)
		{
			this.items = items;
		}

		public SessionInfo[] Items { get { return (SessionInfo[])this.items; } set { this.items = (ItemList<SessionInfo>)value; } }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "TVarCommit"; } }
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
				// Marks the request Loaded once the list has been read; on an exception the catch
				// sets Faulted and rethrows.
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
