/*
 * Obsolete request for opcode 19 with no payload. Write writes no bytes and Read reads none, only
 * marking Kind as Loaded. It shares OpCode, Label, Level and Descriptor with
 * GetInstrumentLimitsMessage2.
 */
using System;
using System.IO;

namespace Messages
{
	[Obsolete]
	[Sequence]
	internal class GetInstrumentLimitsParams : ValueRecord<GetInstrumentLimitsParams>
	{
		public const byte OpCode = 19;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "GetInstrumentLimits";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetInstrumentLimitsParams()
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
