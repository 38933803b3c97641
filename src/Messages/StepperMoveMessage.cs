/*
 * Holds a UInt32Value stepper position and a StepperMode enum. Write emits the position through
 * its own Write method and then the mode through SerializableObject.WriteEnum. Read mirrors that
 * sequence with TypeCodes.ReadInstance followed by SerializableObject.ReadEnum. The two fields use
 * different serialization helpers, and their order must stay aligned between the methods.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class StepperMoveMessage : ValueRecord<StepperMoveMessage>
	{
		private UInt32Value m_StepperPosition;
		private StepperMode m_StepperMode;
		public const byte Code = 2;

		public StepperMoveMessage()
		{
			this.m_StepperPosition =  new UInt32Value();
			// default(StepperMode) is the enum's zero value, used as the starting mode.
			this.m_StepperMode = default(StepperMode);
		}

		public StepperMoveMessage(UInt32Value stepperPosition, StepperMode stepperMode)
		{
			this.m_StepperPosition = stepperPosition;
			this.m_StepperMode = stepperMode;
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

		public StepperMode StepperMode
		{
			get
			{
				return this.m_StepperMode;
			}
			set
			{
				this.m_StepperMode = value;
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

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_StepperPosition.Write(w);
				SerializableObject.WriteEnum<StepperMode>(this.m_StepperMode, w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded only after the mode has also been read. A failure in either step
		/// sets Faulted and rethrows.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(r, out this.m_StepperPosition);
				this.m_StepperMode = ((StepperMode)(SerializableObject.ReadEnum<StepperMode>(r)));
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
