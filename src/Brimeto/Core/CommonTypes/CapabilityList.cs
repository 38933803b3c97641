using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
	/// <summary>
	///     Class used to hold a list of capabilities for a particular device
	/// </summary>
	[Data]
	internal class CapabilityList : DeviceValueType
	{
		/// <summary>
		///     The type id for the instance of this class
		/// </summary>
		public const ushort TypeId = 54;

		/// <summary>
		/// Backing store for Capabilities, kept as TArray for unpacking and comparison.
		/// </summary>
		private TArray<Capability> capabilities;

		/// <summary>
		///     Initializes a new instance of the <see cref="CapabilityList" /> class.
		/// </summary>
		public CapabilityList()
		{
			DeviceSerial = new TU32();
			DeviceType = new TU8();
			// Starts empty rather than null so Equals can compare it on a default instance.
			capabilities = new TArray<Capability>();
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="CapabilityList" /> class.
		/// </summary>
		/// <param name="deviceSerial">The device serial.</param>
		/// <param name="deviceType">Type of the device.</param>
		/// <param name="capabilities">The capabilities.</param>
		public CapabilityList(TU32 deviceSerial, TU8 deviceType, TArray<Capability> capabilities)
		{
			DeviceSerial = deviceSerial;
			DeviceType = deviceType;
			this.capabilities = capabilities;
		}

		/// <summary>
		///     May be overridden at Property Fields.CapabilityList.deviceSerial
		/// </summary>
		public TU32 DeviceSerial { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityList.deviceType
		/// </summary>
		public TU8 DeviceType { get; set; }

		/// <summary>
		///     May be overridden at Property Fields.CapabilityList.capabilities
		/// </summary>
		public Capability[] Capabilities
		{
			get
			{
				// Converts through the TArray cast operator on every read.
				return (Capability[])capabilities;
			}
			set
			{
				capabilities = (TArray<Capability>)value;
			}
		}

		public override ushort Type_Id
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return TypeId;
			}
		}

		public override int GetHashCode()
		{
			// Every instance hashes the same, so equal lists always share a hash.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Only an exact CapabilityList type is compared field by field; anything else uses the
			// base comparison.
			if (obj.GetType() != typeof(CapabilityList))
			{
				return base.Equals(obj);
			}

			CapabilityList other = (CapabilityList)obj;
			if (!(DeviceSerial.Equals(other.DeviceSerial)))
			{
				return false;
			}

			if (!(DeviceType.Equals(other.DeviceType)))
			{
				return false;
			}

			// List equality is whatever TArray's Equals defines for its elements.
			if (!(capabilities.Equals(other.capabilities)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both null is equal; a null left side against a non-null is unequal.
		/// </summary>
		public static bool operator ==(CapabilityList a, CapabilityList b)
		{
			// We check if both are null or equal reference (if they are both null they should be treated as equal)
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}

			// We can safely check for equality since we already handled one of them being null
			return ((object)a == null) ? false : a.Equals(b);
		}

		public static bool operator !=(CapabilityList a, CapabilityList b)
		{
			return !(a == b);
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Wire order is serial, then device type, then the capability array.
				Globals.UnPack(reader, out TU32 deviceSerial);
				DeviceSerial = deviceSerial;
				Globals.UnPack(reader, out TU8 deviceType);
				DeviceType = deviceType;
				// Unpacks directly into the backing field that the Capabilities property exposes.
				Globals.UnPack(reader, out capabilities);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Fields read before the failure keep their new values; Failed marks the object
				// before the exception is rethrown.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
