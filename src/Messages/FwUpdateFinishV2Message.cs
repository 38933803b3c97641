/*
 * Defines a message with a BoolValue header and an ASCII mode string, exposed as Header and Mode7.
 * It writes both fields to a BinaryWriter, reads them back in the same order, and identifies
 * itself by returning Code from Port.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class FwUpdateFinishV2Message : ValueKindTwo<FwUpdateFinishV2Message>
	{
		private BoolValue header;

		private AsciiStringValue mode;

		public const byte Code = 6;

		public FwUpdateFinishV2Message()
		{
			header = new BoolValue();
			mode = new AsciiStringValue();
		}

		public FwUpdateFinishV2Message(BoolValue header, AsciiStringValue mode)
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

		public AsciiStringValue Mode7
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

		public override string Label => "FwUpdateFinishV2";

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
		/// Header is read before mode to match Write. Kind turns Loaded after both reads succeed,
		/// or Faulted when either one throws, and the exception is rethrown.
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
