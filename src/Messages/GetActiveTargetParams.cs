/*
 * Request for opcode 23 with no fields. Write emits nothing, and Read consumes nothing and only
 * sets Kind to Loaded. The packet's content is therefore just the OpCode, Label, Level and
 * Descriptor values it reports.
 */
using System;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class GetActiveTargetParams : ValueRecord<GetActiveTargetParams>
	{
		public const byte OpCode = 23;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "GetActivetarget";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetActiveTargetParams()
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
