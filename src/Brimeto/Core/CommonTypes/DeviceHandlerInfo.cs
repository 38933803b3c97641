/*
 * Holds a device instance, a 32-bit address and an 8-bit state as one serializable value
 * identified by type id 69. Objects are built either empty or from all three parts, and are
 * compared field by field. They are written to a BinaryWriter as instance, address, then state,
 * and read back in that same order through Globals.UnPack, which sets Parsed to complete or
 * failed.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class DeviceHandlerInfo : DeviceValueType
    {
        // Device instance
        DeviceInstance _DeviceHandlerInstance;
        TU32 _MountedDeviceAddress;
        TU8 _DeviceState;

        //=====================
        // Supporting Properties
        //=====================

        public DeviceInstance DeviceHandlerInstance
        {
            get { return _DeviceHandlerInstance; }
            set { _DeviceHandlerInstance = value; }
        }

        /// <summary>
        /// Exposed as DeviceHandlerAddress but backed by _MountedDeviceAddress, so both names refer
        /// to the same stored value.
        /// </summary>
        public TU32 DeviceHandlerAddress
        {
            get { return _MountedDeviceAddress; }
            set { _MountedDeviceAddress = value; }
        }

        public TU8 CurrentState
        {
            get { return _DeviceState; }
            set { _DeviceState = value; }
        }

        /// <summary>
        /// Returned through Type_Id so callers can tell this value type apart from others by
        /// number.
        /// </summary>
        public const ushort TypeId = 69;
        public override ushort Type_Id { get { return TypeId; } }

        //=====================
        // Constructors
        //=====================

        public DeviceHandlerInfo()
        {
            // Every field starts as a fresh empty value, so Equals and ToBinaryStream can
            // dereference them without null checks.
            _DeviceHandlerInstance = new DeviceInstance();
            _MountedDeviceAddress = new TU32();
            _DeviceState = new TU8();
        }

        public DeviceHandlerInfo(
            DeviceInstance deviceHandlerInstance,
            TU32 deviceHandlerAddress,
            TU8 currentState
            )
        {
            // Arguments are stored as given, with no null check; a null part makes later Equals or
            // ToBinaryStream calls throw.
            _DeviceHandlerInstance = deviceHandlerInstance;
            _MountedDeviceAddress = deviceHandlerAddress;
            _DeviceState = currentState;
        }

        public override int GetHashCode()
        {
            // Gives the same hash for every instance, which stays consistent with Equals because
            // equal objects always share a hash code.
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // An object of any other runtime type, including a subclass, is left to the base
            // comparison.
            if (obj.GetType() != typeof(DeviceHandlerInfo)) return base.Equals(obj);
            DeviceHandlerInfo dongle = (DeviceHandlerInfo)obj;
            if (!_DeviceHandlerInstance.Equals(dongle._DeviceHandlerInstance)) return false;
            if (!_MountedDeviceAddress.Equals(dongle._MountedDeviceAddress)) return false;
            if (!_DeviceState.Equals(dongle._DeviceState)) return false;
            return true;
        }

        public static bool operator ==(DeviceHandlerInfo a, DeviceHandlerInfo b)
        {
            if (System.Object.ReferenceEquals(a, b)) return true;
            // Casting to object keeps these null tests from calling this operator again;
            // ReferenceEquals above has already returned true when both are null.
            if (((object)a == null) || ((object)b == null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(DeviceHandlerInfo a, DeviceHandlerInfo b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _DeviceHandlerInstance.ToBinaryStream(writer);
                _MountedDeviceAddress.ToBinaryStream(writer);
                _DeviceState.ToBinaryStream(writer);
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
                // The read order must match the write order in ToBinaryStream; if UnPack throws
                // partway, fields already read keep their new values while Parsed becomes Failed.
                Globals.UnPack(reader, out _DeviceHandlerInstance);
                Globals.UnPack(reader, out _MountedDeviceAddress);
                Globals.UnPack(reader, out _DeviceState);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
