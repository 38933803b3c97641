/*
 * Holds a device's type code, serial number, name and firmware version as one data value with a
 * fixed type id, and writes those four fields to a binary stream in index order 0 to 3. Instances
 * compare field by field through Equals, which the == and != operators route to, and every
 * instance has the same hash code. The default constructor gives each field a fresh empty value,
 * while the other constructor keeps the references it is given.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data()]
    internal class DeviceFirmwareVersion : Brimeto.Types.Devices.DeviceValueType
    {
        //TypeId for this type:
        public const ushort TypeId = 0xff03;

        #region Members
        private Brimeto.Types.TU8 deviceType;

        private Brimeto.Types.TU32 serialNumber;

        private Brimeto.Types.TStringA name;

        private Brimeto.Core.CommonTypes.VersionNumber firmwareVersion;
        #endregion

        public DeviceFirmwareVersion()
        {
            this.deviceType = new Brimeto.Types.TU8();
            this.name = new Brimeto.Types.TStringA();
            this.serialNumber = new Brimeto.Types.TU32();
            this.firmwareVersion = new Brimeto.Core.CommonTypes.VersionNumber();
        }

        /// <summary>
        /// Stores the arguments as given, without checks; a null argument leaves that field null,
        /// and Equals or ToBinaryStream then fail when they call into it.
        /// </summary>
        public DeviceFirmwareVersion(Brimeto.Types.TU8 deviceType, Brimeto.Types.TU32 serialNumber, Brimeto.Types.TStringA name, Brimeto.Core.CommonTypes.VersionNumber firmwareVersion)
        {
            this.deviceType = deviceType;
            this.serialNumber = serialNumber;
            this.name = name;
            this.firmwareVersion = firmwareVersion;
        }

        #region Public Properties
        //Index 0 in structure
        public Brimeto.Types.TU8 DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        //Index 1 in structure
        public Brimeto.Types.TU32 SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }

        //Index 2 in structure
        public Brimeto.Types.TStringA Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        //Index 3 in structure
        public Brimeto.Core.CommonTypes.VersionNumber FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set { this.firmwareVersion = value; }
        }


        public override ushort Type_Id
        {
            get { return DeviceFirmwareVersion.TypeId; }
        }
        #endregion

        #region Object Methods

        /// <summary>
        /// A constant keeps equal instances at equal hash codes even after a setter changes a
        /// field, though it also means every instance hashes alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An exact type test: a subclass instance or any other type goes to the base
            // comparison instead of the field checks.
            if (obj.GetType() != typeof(DeviceFirmwareVersion))
                return base.Equals(obj);

            var local = (DeviceFirmwareVersion)obj;

            // Fields are compared in index order and the first mismatch returns false, so two
            // instances are equal only when all four fields match.
            if (this.deviceType.Equals(local.deviceType) == false)
                return false;

            if (this.serialNumber.Equals(local.serialNumber) == false)
                return false;

            if (this.name.Equals(local.name) == false)
                return false;

            if (this.firmwareVersion.Equals(local.firmwareVersion) == false)
                return false;

            return true;
        }


        /// <summary>
        /// Casting to object keeps this from calling the operator again. Trace: both null gives
        /// true; a null with b set skips the inner return and fails the next test, giving false;
        /// otherwise a.Equals(b) decides, and that returns false for a null b.
        /// </summary>
        public static bool operator ==(DeviceFirmwareVersion a, DeviceFirmwareVersion b)
        {
            if (object.ReferenceEquals(a, null))
                if ((object)b == null)
                    return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(DeviceFirmwareVersion a, DeviceFirmwareVersion b)
        {
            return !(a == b);
        }
		#endregion

        #region Serialization
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writes the fields in index order 0 to 3; any reader of this data has to read
                // them back in the same order.
                this.deviceType.ToBinaryStream(writer);
                this.serialNumber.ToBinaryStream(writer);
                this.name.ToBinaryStream(writer);
                this.firmwareVersion.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
