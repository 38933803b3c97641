/*
 * Defines the ReadableValue-based WriteFlash command under OpCode 6 with an empty body.
 * WriteFlashCommand uses the same opcode but carries a header, a sector and a payload. Write emits
 * nothing, and Read only sets Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class LegacyWriteFlashCommand : ReadableValue<LegacyWriteFlashCommand>
	{
		public const byte OpCode = 6;
		public LegacyWriteFlashCommand()
		{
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
				return "WriteFlash";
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
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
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
