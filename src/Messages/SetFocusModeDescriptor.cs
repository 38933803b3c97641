/*
 * Data-free counterpart of SetFocusModeMessage, with the same Port 5, Label, Level and Descriptor
 * 2. The message writes a FocusMode2 value, but this class's Write emits nothing and its Read only
 * sets Kind to Loaded.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class SetFocusModeDescriptor : ReadableValue<SetFocusModeDescriptor>
	{
		public const byte Code = 5;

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
				return "SetFocusMode";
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
		/// No mode is read here, so the stream is left untouched.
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
