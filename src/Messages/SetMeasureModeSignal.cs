/*
 * Carries no payload: Write emits nothing, and Read consumes no bytes and only sets Kind to
 * Loaded. It shares type code 11, its label and Descriptor 0 with SetMeasureMode.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class SetMeasureModeSignal : ReadableValue<SetMeasureModeSignal>
	{
		public const byte TypeCode = 11;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "SetMeasureMode";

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
