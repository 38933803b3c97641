/*
 * Represents a request with type code 12 that has no fields. Write emits no bytes, and Read sets
 * Kind to Loaded without reading from the stream.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StopDataOutput : ValueRecord<StopDataOutput>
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
