/*
 * Empty reply for opcode 25. Nothing is written or read, and Read only sets Kind to Loaded, so the
 * reply carries no data beyond its OpCode, Label, Level and Descriptor.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class TurnToVaMessage2 : ReadableValue<TurnToVaMessage2>
	{
		public const byte OpCode = 25;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "TurnToVa";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public TurnToVaMessage2()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
