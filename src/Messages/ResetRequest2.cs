/*
 * An empty Reset request with no payload when written or read. Port 8, Label "Reset", Level 22 and
 * Descriptor 10 are identical to ResetResponse2, so only the class type distinguishes the two.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class ResetRequest2 : ValueRecord<ResetRequest2>
	{
		public const byte Code = 8;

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
				return "Reset";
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
		/// An empty body means zero payload bytes.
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
