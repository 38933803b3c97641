/*
 * An empty request: Write emits no payload and Read consumes none, so only Port (Code 9), Label
 * and Descriptor 10 identify it. GetMotorOffsetResponse shares those values and adds an offset
 * payload.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class GetMotorOffsetRequest : ValueRecord<GetMotorOffsetRequest>
	{
		public const byte Code = 9;

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMotorOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)10);
			}
		}

		/// <summary>
		/// No bytes are written, so this message has a zero-length payload.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
		}

		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
