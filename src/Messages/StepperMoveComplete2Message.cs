/*
 * Holds three values: a UInt32Value stepper position, a DoubleValue position and a BoolValue
 * status. Write emits them in exactly that order and Read reads them back in the same order, so
 * inserting or reordering a field means changing both methods together. Port returns Code 3, which
 * StepperMoveToPosMessage and StepperMoveToPosDescriptor also use; Label keeps it distinct.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Element()]
	internal class StepperMoveComplete2Message : ValueKindTwo<StepperMoveComplete2Message>
	{
		private UInt32Value m_StepperPosition;
		private DoubleValue m_Position;
		private BoolValue m_Status;
		public const byte Code = 3;

		/// <summary>
		/// Each field gets a fresh wrapper, so a default-built instance can be written without null
		/// fields.
		/// </summary>
		public StepperMoveComplete2Message()
		{
			this.m_StepperPosition =  new UInt32Value();
			this.m_Position =  new DoubleValue();
			this.m_Status =  new BoolValue();
		}

		public StepperMoveComplete2Message(UInt32Value stepperPosition, DoubleValue position, BoolValue status)
		{
			this.m_StepperPosition = stepperPosition;
			this.m_Position = position;
			this.m_Status = status;
		}

		public UInt32Value StepperPosition
		{
			get
			{
				return this.m_StepperPosition;
			}
			set
			{
				this.m_StepperPosition = value;
			}
		}

		public DoubleValue Position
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

		public BoolValue Status
		{
			get
			{
				return this.m_Status;
			}
			set
			{
				this.m_Status = value;
			}
		}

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
				return "StepperMoveComplete2";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_StepperPosition.Write(w);
				this.m_Position.Write(w);
				this.m_Status.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// If any of the three reads throws, Kind is set to Faulted and the exception propagates.
		/// Loaded is set only after all three succeed.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(r, out this.m_StepperPosition);
				TypeCodes.ReadInstance<DoubleValue>(r, out this.m_Position);
				TypeCodes.ReadInstance<BoolValue>(r, out this.m_Status);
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
