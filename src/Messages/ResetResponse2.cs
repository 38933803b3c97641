/*
 * Empty counterpart of ResetRequest2, reporting the same Port 8, Label, Level and Descriptor 10.
 * It has no fields, so Write emits nothing and Read only sets Kind to Loaded.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class ResetResponse2 : ReadableValue<ResetResponse2>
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

		public override void Write(BinaryWriter w)
		{
		}

		/// <summary>
		/// Nothing is read from r, regardless of dataRemaining.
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
