/*
 * Wraps one list of MountedDeviceV2 entries as the variable 0xFF0B. Instances are equal when their
 * lists are equal. ToBinaryStream writes the list, and ParseBinaryStream overwrites it and records
 * success or failure in Parsed.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	[Variable]
	internal class MountedDevicesV2 : VariableType
	{
		public const UInt16 VariableId = 0xFF0B;

		private TArray<MountedDeviceV2> mountedDevices;

		public MountedDevicesV2()
		{
			// Starts with an empty list until the setter, the other constructor or a parse
			// replaces it.
			this.mountedDevices = new TArray<MountedDeviceV2>();
		}

		public MountedDevicesV2(TArray<MountedDeviceV2> devices)
		{
			this.mountedDevices = devices;
		}

		public MountedDeviceV2[] Devices
		{
			get { return this.mountedDevices; }
			set { this.mountedDevices = value; }
		}

		
		public override UInt16 Variable_Id
		{
			// Literal that must stay equal to VariableId.
			get { return 0xFF0B; }
		}

		
		public override UInt16 Category
		{
			get { return 2; }
		}

		
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		public override Int32 GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Only an exact MountedDevicesV2 is compared by its list. Any other type, a subclass
			// included, falls back to the base comparison.
			if (obj.GetType() != typeof(MountedDevicesV2)) return base.Equals(obj);

			MountedDevicesV2 TObj = (MountedDevicesV2)obj;

			if (!this.mountedDevices.Equals(TObj.mountedDevices)) return false;

			return true;
		}

		public static bool operator ==(MountedDevicesV2 a, MountedDevicesV2 b)
		{
			// check if both aren't null
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);

			return a.Equals(b);
		}

		public static bool operator !=(MountedDevicesV2 a, MountedDevicesV2 b) { return !(a == b); }

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.mountedDevices.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32
			 count)
		{
			try
			{
				// The out argument replaces the field with whatever UnPack reads. On an exception,
				// Parsed is set to Failed before the exception is rethrown.
				Globals.UnPack(reader, out this.mountedDevices);

				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
