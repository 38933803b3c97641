/*
 * Holds four enum settings as a serializable value with type id 2820 and defines value equality
 * over them. Write stores each enum through SerializableObject.WriteEnum, and Read restores them
 * with ReadEnum in the same order and then sets Kind to Loaded, or Faulted if a read throws.
 * Unlike the message classes, it identifies itself through a ushort TypeId rather than a byte
 * Port.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class ScanSettings : SerializableValue
	{
		private PowerState sensor;

		private PanelKind range;

		private OffsetKind filter;

		private CountKind unit;

		public const ushort TypeCode = 2820;

		public PowerState Sensor
		{
			get
			{
				return sensor;
			}
			set
			{
				sensor = value;
			}
		}

		public PanelKind Range
		{
			get
			{
				return range;
			}
			set
			{
				range = value;
			}
		}

		public OffsetKind Filter
		{
			get
			{
				return filter;
			}
			set
			{
				filter = value;
			}
		}

		public CountKind Unit
		{
			get
			{
				return unit;
			}
			set
			{
				unit = value;
			}
		}

		public override ushort TypeId => TypeCode;

		/// <summary>
		/// The defaults are Off, MFD, ExtendedSurveyProctorMode and Count0, so two
		/// default-constructed instances compare equal.
		/// </summary>
		public ScanSettings()
		{
			sensor = PowerState.Off;
			range = PanelKind.MFD;
			filter = OffsetKind.ExtendedSurveyProctorMode;
			unit = CountKind.Count0;
		}

		public ScanSettings(PowerState sensor, PanelKind range, OffsetKind filter, CountKind unit)
		{
			this.sensor = sensor;
			this.range = range;
			this.filter = filter;
			this.unit = unit;
		}

		/// <summary>
		/// The hash is the constant 0, so equal instances always get equal hashes, whatever their
		/// fields hold.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Field-by-field comparison applies only when obj is exactly ScanSettings; a subclass
			// instance or any other type falls through to base.Equals.
			if (obj.GetType() == typeof(ScanSettings))
			{
				ScanSettings other = (ScanSettings)obj;
				if (!sensor.Equals(other.sensor))
				{
					return false;
				}
				if (!range.Equals(other.range))
				{
					return false;
				}
				if (!filter.Equals(other.filter))
				{
					return false;
				}
				if (!unit.Equals(other.unit))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two null references are equal, and a null left with a non-null right is not; otherwise
		/// the call goes to Equals, which returns false for a null right.
		/// </summary>
		public static bool operator ==(ScanSettings left, ScanSettings right)
		{
			if ((object)left == null)
			{
				if ((object)right == null)
				{
					return true;
				}
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ScanSettings left, ScanSettings right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				SerializableObject.WriteEnum<PowerState>(sensor, outStrm);
				SerializableObject.WriteEnum<PanelKind>(range, outStrm);
				SerializableObject.WriteEnum<OffsetKind>(filter, outStrm);
				SerializableObject.WriteEnum<CountKind>(unit, outStrm);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
		{
			try
			{
				sensor = (PowerState)SerializableObject.ReadEnum<PowerState>(inStrm);
				range = (PanelKind)SerializableObject.ReadEnum<PanelKind>(inStrm);
				filter = (OffsetKind)SerializableObject.ReadEnum<OffsetKind>(inStrm);
				unit = (CountKind)SerializableObject.ReadEnum<CountKind>(inStrm);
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
