using System;
using System.ComponentModel;
using System.IO;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Shares command code 3 and the label "StopVideo" with StopVideoCommand but has no payload.
	/// </summary>
	[Mapping]
	internal class StopVideoBareCommand : ReadableValue<StopVideoBareCommand>
	{
		public const byte CommandCode = 3;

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
				return "StopVideo";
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

		public StopVideoBareCommand()
		{
		}

		/// <summary>
		/// Writes nothing, so the message is only its header.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Consumes no bytes, so any payload bytes in the stream are left unread.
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
