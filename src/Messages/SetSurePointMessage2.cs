/*
 * Empty reply for opcode 26. Write emits no bytes and Read consumes none, only setting Kind to
 * Loaded. It pairs with SetSurePointParams through matching OpCode, Label, Level and Descriptor
 * values.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class SetSurePointMessage2 : ReadableValue<SetSurePointMessage2>
	{
		public const byte OpCode = 26;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "SetSurePoint";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public SetSurePointMessage2()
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
