using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	/// <summary>
	/// Request on port 234 naming one 16-bit value.
	/// </summary>
	[Sequence()]
	internal class PVarGetRequest : ValueRecord<PVarGetRequest>
	{
		private UInt16Value item;
		
		public const byte TypeCode = 234;

		public PVarGetRequest() 
		{
			this.item = new UInt16Value();
		}

		public PVarGetRequest(UInt16Value item)
		{
			this.item = item;
		}

		/// <summary>
		/// The setter is unchecked, so a null value fails only at Write time.
		/// </summary>
		public UInt16Value Item { get { return this.item; } set { this.item = value;} }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PVarGet"; } }
		public override byte Level { get { return 25; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
	
		/// <summary>
		/// The body is just the one value's encoding.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.item.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		/// <summary>
		/// Reads one value; Kind is Loaded only if it parses.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<UInt16Value>(reader, out this.item); }
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
