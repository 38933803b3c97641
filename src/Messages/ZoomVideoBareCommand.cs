using System;
using System.ComponentModel;
using System.IO;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Shares code 6 with ZoomVideoCommand and carries no fields.
	/// </summary>
	[Mapping]
	internal class ZoomVideoBareCommand : ReadableValue<ZoomVideoBareCommand>
	{
		public const byte CommandCode = 6;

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
				return "ZoomVideo";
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
				return (UInt16Value)2;
			}
		}

		public ZoomVideoBareCommand()
		{
		}

		/// <summary>
		/// Writes nothing, so the message is only its header.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Reads no bytes and always marks the packet Loaded.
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
