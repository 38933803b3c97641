/*
 * Request for opcode 27 with no payload fields. Write leaves the writer untouched, and Read only
 * records Kind as Loaded. Its whole content is the OpCode 27, Label, Level 14 and Descriptor 0 it
 * reports.
 */
using System;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class GetSurveyInstrumentDataParams : ValueRecord<GetSurveyInstrumentDataParams>
	{
		public const byte OpCode = 27;

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "GetSurveyInstrumentData";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetSurveyInstrumentDataParams()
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
