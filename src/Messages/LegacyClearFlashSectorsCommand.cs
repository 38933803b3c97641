/*
 * Defines the Mapping-attributed, ReadableValue-based form of the ClearFlashSectors command, which
 * shares OpCode 5, the label and the Descriptor of 10000 with ClearFlashSectorsCommand. It has no
 * payload: Write emits nothing, and Read reads nothing and only marks Kind Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class LegacyClearFlashSectorsCommand : ReadableValue<LegacyClearFlashSectorsCommand>
	{
		public const byte OpCode = 5;

		public LegacyClearFlashSectorsCommand()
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
