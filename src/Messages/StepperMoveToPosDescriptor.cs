/*
 * Data-free counterpart of StepperMoveToPosMessage, reporting the same Port 3, Label, Level and
 * Descriptor 2. Write produces no bytes, and Read marks Kind Loaded without reading.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class StepperMoveToPosDescriptor : ReadableValue<StepperMoveToPosDescriptor>
	{
		/// <summary>
		/// Port 3 is also returned by StepperMoveComplete2Message, so Label is what differs between
		/// them.
		/// </summary>
		public const byte Code = 3;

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
				return "StepperMoveToPos";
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
