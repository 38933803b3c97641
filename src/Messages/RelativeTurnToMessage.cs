/*
 * Defines the message on port 35 under the label RelativeTurnTo, carrying angle, bearing and
 * distance as three double values. Write and Read handle these in that order and add nothing else,
 * so the port, label, level 48 and descriptor 0 reported by the properties are not written by this
 * class. Read sets Kind to Loaded on success, and to Faulted before rethrowing a failure.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class RelativeTurnToMessage : ValueRecord<RelativeTurnToMessage>
	{
		private DoubleValue angle;

		private DoubleValue bearing;

		private DoubleValue distance;

		public const byte OpCode = 35;

		public RelativeTurnToMessage()
		{
			this.angle = new DoubleValue();
			this.bearing = new DoubleValue();
			this.distance = new DoubleValue();
		}

		public RelativeTurnToMessage(DoubleValue angle, DoubleValue bearing, DoubleValue distance)
		{
			this.angle = angle;
			this.bearing = bearing;
			this.distance = distance;
		}

		public DoubleValue Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
			}
		}

		public DoubleValue Bearing
		{
			get
			{
				return this.bearing;
			}
			set
			{
				this.bearing = value;
			}
		}

		public DoubleValue Distance
		{
			get
			{
				return this.distance;
			}
			set
			{
				this.distance = value;
			}
		}

		/// <summary>
		/// IsDefault is always false, so an instance never counts as a default value, whatever its
		/// fields hold.
		/// </summary>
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
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "RelativeTurnTo";
			}
		}

		public override byte Level
		{
			get
			{
				return 48;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.angle.Write(writer);
				this.bearing.Write(writer);
				this.distance.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// The size argument is ignored; exactly three doubles are read, in the order Write
				// emits them.
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.angle);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.bearing);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.distance);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
