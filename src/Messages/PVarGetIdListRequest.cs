/*
 * Defines a request message carrying a single 16-bit value, serialized by that value's Write and
 * restored by TypeCodes.ReadInstance. Its type code 233 is also used by the matching response, so
 * Port alone does not separate the two directions.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Sequence()]
	internal class PVarGetIdListRequest : ValueRecord<PVarGetIdListRequest>
	{
		private UInt16Value item;
		
		public const byte TypeCode = 233;

		public PVarGetIdListRequest() 
		{
			this.item = new UInt16Value();
		}

		public PVarGetIdListRequest(UInt16Value item)
		{
			this.item = item;
		}

		public UInt16Value Item { get { return this.item; } set { this.item = value;} }
	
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
				{ this.item.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<UInt16Value>(reader, out this.item); }
				// Kind becomes Loaded only after the read returns; an exception instead leaves it
				// Faulted and is rethrown to the caller.
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
