/*
 * Holds one UInt16Value position under Port 3 and the StepperMoveToPos label. Write emits the
 * value and Read restores it, then records Loaded in Kind, or Faulted if reading throws. Its
 * position is a UInt16Value, while StepperMoveMessage uses a UInt32Value stepper position.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class StepperMoveToPosMessage : ValueRecord<StepperMoveToPosMessage>
	{
		private UInt16Value m_Position;
		public const byte Code = 3;

		/// <summary>
		/// The default constructor supplies a new UInt16Value, so Write has a value to emit before
		/// any Read.
		/// </summary>
		public StepperMoveToPosMessage()
		{
			this.m_Position =  new UInt16Value();
		}

		public StepperMoveToPosMessage(UInt16Value position)
		{
			this.m_Position = position;
		}

		public UInt16Value Position
		{
			get
			{
				return this.m_Position;
			}
			set
			{
				this.m_Position = value;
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

		public override byte Port
		{
			get
			{
				return Code;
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
			try
			{
				this.m_Position.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(r, out this.m_Position);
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
