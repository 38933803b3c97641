/*
 * Payload-free counterpart of StepperMoveMessage, sharing its Port 2, Label, Level and Descriptor
 * 2. Write emits nothing, and Read sets Kind to Loaded without touching the reader.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class StepperMoveDescriptor : ReadableValue<StepperMoveDescriptor>
	{
		public const byte Code = 2;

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
				return "StepperMove";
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

		/// <summary>
		/// StepperMoveMessage writes a position and a mode, but this class writes no bytes at all.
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
