/*
 * Serves as the empty-payload pairing for StoreSweeps under type code 2. Write outputs nothing,
 * and Read leaves the stream untouched while setting Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StoreSweepsSignal : ReadableValue<StoreSweepsSignal>
	{
		public const byte TypeCode = 2;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StoreSweeps";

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
