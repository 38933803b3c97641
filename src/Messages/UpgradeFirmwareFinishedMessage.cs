/*
 * Defines a message marked Obsolete whose only payload is a BoolValue header. The header is
 * written to a BinaryWriter and read back from a BinaryReader, and Port returns Code to identify
 * the message.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	[Obsolete]
	internal class UpgradeFirmwareFinishedMessage : ValueKindTwo<UpgradeFirmwareFinishedMessage>
	{
		private BoolValue header;
		public const byte Code = 33;

		public UpgradeFirmwareFinishedMessage()
		{
			header = new BoolValue();
		}

		public UpgradeFirmwareFinishedMessage(BoolValue header)
		{
			this.header = header;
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

		public override byte Port => Code;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "UpgradeFirmwareFinished";

		public override byte Level => 50;

		/// <summary>
		/// The catch only rethrows, so any writer failure reaches the caller unchanged.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				header.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded once the header is read, or Faulted if that read throws, and the
		/// exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<BoolValue>(reader, out header);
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
