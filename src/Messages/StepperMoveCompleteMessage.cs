/*
 * Holds a UInt32Value stepper position and a BoolValue status, matching
 * StepperMoveComplete2Message without its DoubleValue position. Write emits StepperPosition then
 * Status, and Read expects the same order. Port returns Code 2, shared with StepperMoveMessage and
 * StepperMoveDescriptor.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Element()]
	internal class StepperMoveCompleteMessage : ValueKindTwo<StepperMoveCompleteMessage>
	{
		private UInt32Value m_StepperPosition;
		private BoolValue m_Status;
		public const byte Code = 2;

		/// <summary>
		/// Starts both fields as new instances, so the parameterless form can be serialized
		/// directly.
		/// </summary>
		public StepperMoveCompleteMessage()
		{
			this.m_StepperPosition =  new UInt32Value();
			this.m_Status =  new BoolValue();
		}

		public StepperMoveCompleteMessage(UInt32Value stepperPosition, BoolValue status)
		{
			this.m_StepperPosition = stepperPosition;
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
				return "StepperMoveComplete";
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
				this.m_Status.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Loaded is recorded only once both values have been read. A throw from either read sets
		/// Faulted and is rethrown.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(r, out this.m_StepperPosition);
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
