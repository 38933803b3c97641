/*
 * Defines the Sequence-attributed ReadFlash command under OpCode 7, carrying two UInt32Value
 * fields exposed as Address3 and Size. Write emits address then size, and Read restores them in
 * that same order. Read then sets Kind to Loaded, or to Faulted if a read throws. Its body differs
 * from the header-and-value layout that LegacyReadFlashCommand uses under the same opcode.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class ReadFlashCommand : ValueRecord<ReadFlashCommand>
	{
		public const byte OpCode = 7;
		private UInt32Value address;
		private UInt32Value size;
		public ReadFlashCommand()
		{
			this.address = new UInt32Value();
			this.size = new UInt32Value();
		}
		
		public ReadFlashCommand(UInt32Value address, UInt32Value size)
		{
			this.address = address;
			this.size = size;
		}
		
		public UInt32Value Address3
		{
			get
			{
				return this.address;
			}
			set
			{
				this.address = value;
			}
		}
		
		public UInt32Value Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		
		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}
		
		public override string Label
		{
			get
			{
				return "ReadFlash";
			}
		}
		
		public override byte Level
		{
			get
			{
				return 19;
			}
		}
		
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.address.Write(writer);
				this.size.Write(writer);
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
				// The read order mirrors Write; swapping these lines would put the size value in
				// address and the address value in size.
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.address);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.size);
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
