/*
 * Defines a message with a BoolValue header and a ByteValue status, exposed as Header and Status.
 * It writes both fields to a BinaryWriter, reads them back from a BinaryReader, and reports Code
 * through Port.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class EvRunJtagStatusMessage : ValueKindTwo<EvRunJtagStatusMessage>
	{
		private BoolValue header;

		private ByteValue status;

		public const byte Code = 35;

		public EvRunJtagStatusMessage()
		{
			header = new BoolValue();
			status = new ByteValue(0);
		}

		public EvRunJtagStatusMessage(BoolValue header, ByteValue status)
		{
			this.header = header;
			this.status = status;
		}

		public BoolValue Header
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

		public ByteValue Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public override byte Port => Code;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "EvRunJtagStatus";

		public override byte Level => 50;

		/// <summary>
		/// Header is written before status, and Read must take the fields in the same order or
		/// decoding breaks.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				header.Write(writer);
				status.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			// Kind becomes Loaded only after both fields are read. If either read throws, Kind is
			// set to Faulted and the exception still reaches the caller.
			try
			{
				TypeCodes.ReadInstance<BoolValue>(reader, out header);
				TypeCodes.ReadInstance<ByteValue>(reader, out status);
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
