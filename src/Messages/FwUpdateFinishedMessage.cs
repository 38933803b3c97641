/*
 * Defines a message with a BoolValue header and an ASCII mode string, exposed as Header and Mode5.
 * It serializes them header first and identifies itself by returning Code from Port.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class FwUpdateFinishedMessage : ValueKindTwo<FwUpdateFinishedMessage>
	{
		private BoolValue header;

		private AsciiStringValue mode;

		public const byte Code = 1;

		/// <summary>
		/// Both fields start as new instances, so neither is null before Write runs.
		/// </summary>
		public FwUpdateFinishedMessage()
		{
			header = new BoolValue();
			mode = new AsciiStringValue();
		}

		public FwUpdateFinishedMessage(BoolValue header, AsciiStringValue mode)
		{
			this.header = header;
			this.mode = mode;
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

		public AsciiStringValue Mode5
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public override byte Port => Code;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "FwUpdateFinished";

		public override byte Level => 50;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				header.Write(writer);
				mode.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded only after both fields are read. A failure marks it Faulted and
		/// rethrows.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<BoolValue>(reader, out header);
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out mode);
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
