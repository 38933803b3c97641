/*
 * Mirrors StopDataOutput under the Mapping attribute with the same code 12, label and Descriptor
 * 0. It writes no bytes, and its Read only marks the instance Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StopDataOutputSignal : ReadableValue<StopDataOutputSignal>
	{
		public const byte TypeCode = 12;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StopDataOutput";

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
