/*
 * Defines a command with no payload under OpCode 5 and the label ClearFlashSectors: Write emits no
 * bytes, and Read consumes none and only marks the record Loaded. Its Descriptor is a fixed 10000,
 * unlike most commands in this set, which return 0.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class ClearFlashSectorsCommand : ValueRecord<ClearFlashSectorsCommand>
	{
		public const byte OpCode = 5;
		public ClearFlashSectorsCommand()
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
				return "ClearFlashSectors";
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
				return (UInt16Value)10000;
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
