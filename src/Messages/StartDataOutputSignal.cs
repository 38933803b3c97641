/*
 * Marks a payload-free message under the same type code 10 and label as StartDataOutput. Write
 * emits no bytes, and Read consumes none and only sets Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StartDataOutputSignal : ReadableValue<StartDataOutputSignal>
	{
		public const byte TypeCode = 10;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StartDataOutput";

		public override byte Level => 11;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public override void Write(BinaryWriter outStrm)
		{
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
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
