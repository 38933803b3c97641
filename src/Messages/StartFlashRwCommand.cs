/*
 * Defines the ReadableValue-based StartFlashRw command under OpCode 4, carrying two UInt32Value
 * fields exposed as Address2 and Size. Write emits address then size and Read consumes them in the
 * same order, so the two methods must change together. Read sets Kind to Loaded once both values
 * are read, or to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StartFlashRwCommand : ReadableValue<StartFlashRwCommand>
	{
		public const byte OpCode = 4;
		private UInt32Value address;
		private UInt32Value size;
		public StartFlashRwCommand()
		{
			// Both fields start as new instances, so Write has values to emit even when none were
			// set.
			this.address = new UInt32Value();
			this.size = new UInt32Value();
		}
		
		public StartFlashRwCommand(UInt32Value address, UInt32Value size)
		{
			this.address = address;
			this.size = size;
		}
		
		public UInt32Value Address2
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
				return "StartFlashRw";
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
				// A failure on the size read leaves address already replaced.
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
