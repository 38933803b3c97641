/*
 * Reply for opcode 19 carrying four DoubleValue limits: horizontal, vertical, distance and tilt.
 * Write and Read walk the four fields in that same fixed order, so reordering either one shifts
 * each value into the wrong field. The parameterless constructor gives every field an instance, so
 * Write can run before Read or the setters.
 */
using System;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Every use of this type elsewhere draws a compiler warning from Obsolete, but the class still
	/// serializes normally.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class GetInstrumentLimitsMessage2 : ReadableValue<GetInstrumentLimitsMessage2>
	{
		private DoubleValue horizontalLimit;

		private DoubleValue verticalLimit;

		private DoubleValue distanceLimit;

		private DoubleValue tiltLimit;

		public const byte OpCode = 19;

		public DoubleValue HorizontalLimit
		{
			get
			{
				return horizontalLimit;
			}
			set
			{
				horizontalLimit = value;
			}
		}

		public DoubleValue VerticalLimit
		{
			get
			{
				return verticalLimit;
			}
			set
			{
				verticalLimit = value;
			}
		}

		public DoubleValue DistanceLimit
		{
			get
			{
				return distanceLimit;
			}
			set
			{
				distanceLimit = value;
			}
		}

		public DoubleValue TiltLimit
		{
			get
			{
				return tiltLimit;
			}
			set
			{
				tiltLimit = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "GetInstrumentLimits";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetInstrumentLimitsMessage2()
		{
			horizontalLimit = new DoubleValue();
			verticalLimit = new DoubleValue();
			distanceLimit = new DoubleValue();
			tiltLimit = new DoubleValue();
		}

		public GetInstrumentLimitsMessage2(DoubleValue horizontalLimit, DoubleValue verticalLimit, DoubleValue distanceLimit, DoubleValue tiltLimit)
		{
			this.horizontalLimit = horizontalLimit;
			this.verticalLimit = verticalLimit;
			this.distanceLimit = distanceLimit;
			this.tiltLimit = tiltLimit;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				horizontalLimit.Write(writer);
				verticalLimit.Write(writer);
				distanceLimit.Write(writer);
				tiltLimit.Write(writer);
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
				TypeCodes.ReadInstance(reader, out horizontalLimit);
				TypeCodes.ReadInstance(reader, out verticalLimit);
				TypeCodes.ReadInstance(reader, out distanceLimit);
				TypeCodes.ReadInstance(reader, out tiltLimit);
				// Loaded is set only after all four reads return. If the third read throws,
				// horizontalLimit and verticalLimit already hold newly read values, yet Kind
				// becomes Faulted and the exception propagates.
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
