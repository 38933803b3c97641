/*
 * An empty GetMotorPosition request: no payload is written or read, and Read just sets Kind to
 * Loaded. Port 6, Label and Descriptor 2 are the same values GetMotorPositionResponse reports.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class GetMotorPositionRequest : ValueRecord<GetMotorPositionRequest>
	{
		public const byte Code = 6;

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
				return "GetMotorPosition";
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
				return ((UInt16Value)2);
			}
		}

		public override void Write(BinaryWriter w)
		{
		}

		/// <summary>
		/// r and dataRemaining are both unused, so the reader's position does not move.
		/// </summary>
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
