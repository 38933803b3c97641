/*
 * Defines the Sequence-attributed StopFlashRw command under OpCode 8 with no payload. Write
 * produces no bytes, and Read consumes none and only marks Kind as Loaded. Its opcode, label and
 * zero Descriptor match LegacyStopFlashRwCommand.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StopFlashRwCommand : ValueRecord<StopFlashRwCommand>
	{
		public const byte OpCode = 8;
		public StopFlashRwCommand()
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
				return "StopFlashRw";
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
