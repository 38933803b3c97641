using System;
using System.ComponentModel;
using System.IO;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Shares code 8 and the label "Ov5642WriteReg" with Ov5642WriteRegCommand but carries no
	/// fields.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class Ov5642WriteRegBareCommand : ReadableValue<Ov5642WriteRegBareCommand>
	{
		public const byte CommandCode = 8;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override byte Port
		{
			get
			{
				return CommandCode;
			}
		}

		public override string Label
		{
			get
			{
				return "Ov5642WriteReg";
			}
		}

		public override byte Level
		{
			get
			{
				return 27;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)10;
			}
		}

		public Ov5642WriteRegBareCommand()
		{
		}

		/// <summary>
		/// Writes nothing, so the message is only its header.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Reads no bytes, so any payload bytes in the stream are left unread.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
