using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
	/// <summary>
	///     Class used to identify the capability of a device
	/// </summary>
	[Data]
	internal class CapabilityV2 : DeviceValueType
	{
		/// <summary>
		///     The type id for the instance of this class
		/// </summary>
		public const ushort TypeId = 64;

		/// <summary>
		/// Held as TArray so serialization and equality work on the wire type; the public property
		/// only exposes it as an array.
		/// </summary>
		private TArray<TU16> dependencies;

		/// <summary>
		///     Initializes a new instance of the <see cref="CapabilityV2" /> class.
		/// </summary>
		public CapabilityV2()
		{
			// The default status is InvalidValue rather than a valid state, so an unparsed
			// instance reads as unusable.
			Type = CapabilityType.None;
			Id = new TU16();
			Valid = CapabilityStatus.InvalidValue;
			FactoryCalibrated = CapabilityStatus.InvalidValue;
			UserCalibrated = CapabilityStatus.InvalidValue;
			Name = new TStringA();
			Revision = new TStringA();
			Serial = new TStringA();
			// Every reference member gets an empty value so Equals and ToBinaryStream can call
			// into them without null checks on a default instance.
			dependencies = new TArray<TU16>();
			Reporter = new DeviceInstance();
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="CapabilityV2" /> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="id">The id.</param>
		/// <param name="valid">The valid.</param>
		/// <param name="factoryCalibrated">The factory calibrated.</param>
		/// <param name="userCalibrated">The user calibrated.</param>
		/// <param name="name">The name.</param>
		/// <param name="revision">The revision.</param>
		/// <param name="serial">The serial.</param>
		/// <param name="dependencies">The dependencies.</param>
		/// <param name="reporter">The reporter.</param>
		public CapabilityV2(CapabilityType type, TU16 id, CapabilityStatus valid,
			CapabilityStatus factoryCalibrated, CapabilityStatus userCalibrated, TStringA name, TStringA revision,
			TStringA serial, TArray<TU16> dependencies, DeviceInstance reporter)
		{
			Type = type;
			Id = id;
			Valid = valid;
			FactoryCalibrated = factoryCalibrated;
			UserCalibrated = userCalibrated;
			Name = name;
			Revision = revision;
			Serial = serial;
			this.dependencies = dependencies;
			Reporter = reporter;
		}

		/// <summary>
		///     <para>capability type</para>
		///     <para>May be overridden at Property Fields.CapabilityV2.type </para>
		/// </summary>
		public CapabilityType Type { get; set; }

		/// <summary>
		///     The id of the capability
		/// </summary>
		public TU16 Id { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.valid
		/// </summary>
		public CapabilityStatus Valid { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.factoryCalibrated
		/// </summary>
		public CapabilityStatus FactoryCalibrated { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.userCalibrated
		/// </summary>
		public CapabilityStatus UserCalibrated { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.name
		/// </summary>
		public TStringA Name { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.revision
		/// </summary>
		public TStringA Revision { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.serial
		/// </summary>
		public TStringA Serial { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.dependencies
		/// </summary>
		public TU16[] Dependencies
		{
			get
			{
				// Each read converts through the TArray cast operator.
				return (TU16[])dependencies;
			}
			set
			{
				// Setting converts the array back to TArray, replacing the stored list.
				dependencies = (TArray<TU16>)value;
			}
		}

		/// <summary>
		///     May be overridden at Property Fields.CapabilityV2.reporter
		/// </summary>
		public DeviceInstance Reporter { get; set; }

		public override ushort Type_Id
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the constant 64 so every instance reports the same type id whatever its
				// contents.
				return TypeId;
			}
		}

		public override int GetHashCode()
		{
			// Every instance hashes to the same value, so objects equal under Equals always share
			// a hash code, whatever field they differ in.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Only an exact CapabilityV2 runtime type gets the field-by-field comparison;
			// subclasses and other types fall back to the base comparison.
			if (obj.GetType() != typeof(CapabilityV2))
			{
				return base.Equals(obj);
			}

			CapabilityV2 other = (CapabilityV2)obj;
			if (!(Type.Equals(other.Type)))
			{
				return false;
			}

			if (!(Id.Equals(other.Id)))
			{
				return false;
			}

			if (!(Valid.Equals(other.Valid)))
			{
				return false;
			}

			if (!(FactoryCalibrated.Equals(other.FactoryCalibrated)))
			{
				return false;
			}

			if (!(UserCalibrated.Equals(other.UserCalibrated)))
			{
				return false;
			}

			if (!(Name.Equals(other.Name)))
			{
				return false;
			}

			if (!(Revision.Equals(other.Revision)))
			{
				return false;
			}

			if (!(Serial.Equals(other.Serial)))
			{
				return false;
			}

			// Compares the backing TArray rather than the TU16[] view, so the result follows
			// TArray's own equality.
			if (!(dependencies.Equals(other.dependencies)))
			{
				return false;
			}

			if (!(Reporter.Equals(other.Reporter)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Two nulls are equal, a null left side against a non-null is unequal, and a non-null left
		/// side defers to Equals, which returns false for a null right side.
		/// </summary>
		public static bool operator ==(CapabilityV2 a, CapabilityV2 b)
		{
			// We check if both are null or equal reference (if they are both null they should be treated as equal)
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}

			// We can safely check for equality since we already handled one of them being null
			return ((object)a == null) ? false : a.Equals(b);
		}

		public static bool operator !=(CapabilityV2 a, CapabilityV2 b)
		{
			// Defined through == so the two operators can never disagree.
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Write order is the wire layout and must stay in step with ParseBinaryStream:
				// type, id, three status enums, three strings, dependencies, reporter.
				CalrivoSerializeRoot.WriteEnum<CapabilityType>(Type, writer);
				Id.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(Valid, writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(FactoryCalibrated, writer);
				CalrivoSerializeRoot.WriteEnum<CapabilityStatus>(UserCalibrated, writer);
				Name.ToBinaryStream(writer);
				Revision.ToBinaryStream(writer);
				Serial.ToBinaryStream(writer);
				dependencies.ToBinaryStream(writer);
				Reporter.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Fields are read in exactly the order ToBinaryStream writes them, so reordering
				// either method breaks round-tripping with the device.
				Type = (CapabilityType)CalrivoSerializeRoot.ReadEnum<CapabilityType>(reader);
				Globals.UnPack(reader, out TU16 id);
				Id = id;
				Valid = (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				FactoryCalibrated = (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				UserCalibrated = (CapabilityStatus)CalrivoSerializeRoot.ReadEnum<CapabilityStatus>(reader);
				Globals.UnPack(reader, out TStringA name);
				Name = name;
				Globals.UnPack(reader, out TStringA revision);
				Revision = revision;
				Globals.UnPack(reader, out TStringA serial);
				Serial = serial;
				// Unpacks straight into the backing field, so the Dependencies property reflects
				// the new list immediately.
				Globals.UnPack(reader, out dependencies);
				Globals.UnPack(reader, out DeviceInstance reporter);
				Reporter = reporter;
				// Complete is set only after every field has been read.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// A read that throws part way through leaves earlier fields already overwritten;
				// Failed marks the object before the exception is rethrown.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
