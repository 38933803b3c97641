/*
 * Request for opcode 24 carrying an angle and a speed as DoubleValue fields. Both are written
 * angle first, then speed, and read back in that same order. The layout matches TurnToVaParams;
 * only OpCode and Label differ.
 */
using System;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class TurnToHaParams : ValueRecord<TurnToHaParams>
	{
		private DoubleValue angle;

		private DoubleValue speed;

		public const byte OpCode = 24;

		public DoubleValue Angle
		{
			get
			{
				return angle;
			}
			set
			{
				angle = value;
			}
		}

		public DoubleValue Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "TurnToHa";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public TurnToHaParams()
		{
			// Both fields start as DoubleValue instances, so a default request can be written
			// without setting them first.
			angle = new DoubleValue();
			speed = new DoubleValue();
		}

		public TurnToHaParams(DoubleValue angle, DoubleValue speed)
		{
			this.angle = angle;
			this.speed = speed;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				angle.Write(writer);
				speed.Write(writer);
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
				TypeCodes.ReadInstance(reader, out angle);
				TypeCodes.ReadInstance(reader, out speed);
				// If the speed read throws, angle already holds the newly read value while Kind
				// becomes Faulted.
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
