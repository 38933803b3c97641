/*
 * Empty reply for opcode 24. Nothing is written or read, and Read only sets Kind to Loaded, so the
 * reply carries no data beyond its OpCode, Label, Level and Descriptor.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class TurnToHaMessage2 : ReadableValue<TurnToHaMessage2>
	{
		public const byte OpCode = 24;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "TurnToHa";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public TurnToHaMessage2()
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
