/*
 * Describes the PrepareStateChange message on port 0x75, whose body is a 32-bit state followed by
 * a PowerState. Write emits the state through its own Write and the PowerState through
 * SerializableObject.WriteObject. Read reverses both steps in the same order and marks the packet
 * Loaded, or Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Sequence]
	internal class PrepareStateChangeCommand : ValueRecord<PrepareStateChangeCommand>
	{
		private UInt32Value state;
		private PowerState transition;
		public const byte CommandCode = 0x75;

		public UInt32Value State
		{
			get { return state; }
			set { state = value; }
		}

		public PowerState Transition
		{
			get { return transition; }
			set { transition = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => CommandCode;
		public override string Label => "PrepareStateChange";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)30;

		/// <summary>
		/// The defaults are a state of 0u and PowerState.None.
		/// </summary>
		public PrepareStateChangeCommand()
		{
			state = new UInt32Value(0u);
			transition = PowerState.None;
		}

		public PrepareStateChangeCommand(UInt32Value state, PowerState transition)
		{
			this.state = state;
			this.transition = transition;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				state.Write(writer);
				SerializableObject.WriteObject<PowerState>(transition, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto(reader, out state);
				// ReadObject's result is cast back to PowerState, and this read must come after
				// the state to match the order in Write.
				transition = (PowerState)SerializableObject.ReadObject<PowerState>(reader);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
