/*
 * Represents a request whose only payload is a header record, under type code 1, the code ScanData
 * also uses. Write delegates to the header, and Read fills it through TypeCodes.ReadInstance
 * before setting Kind to Loaded, or to Faulted if reading throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StartScan : ValueRecord<StartScan>
	{
		private DataPairRecord header;

		public const byte TypeCode = 1;

		public DataPairRecord Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StartScan";

		public override byte Level => 11;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public StartScan()
		{
			header = new DataPairRecord();
		}

		public StartScan(DataPairRecord header)
		{
			this.header = header;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				header.Write(outStrm);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
		{
			try
			{
				TypeCodes.ReadInstance(inStrm, out header);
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
