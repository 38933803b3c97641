/*
 * Holds one device's description (a TU8 device type, TU16 address, TU32 serial number, TStringA
 * name and an array of TU16 registered client addresses) and moves it to and from a binary stream.
 * ToBinaryStream and ParseBinaryStream walk the five fields in the same fixed order, so the byte
 * layout holds only while both keep that order. Equals compares all five fields, and the == and !=
 * operators go through Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Data]
    internal class DeviceInfo : DeviceValueType
    {
        /// <summary>
        /// Type_Id returns this value to identify the payload kind.
        /// </summary>
        public const ushort TypeId = 0x65;

        TU8 deviceType;


        public DeviceInfo()
        {
            deviceType = new TU8();
            address = new TU16();
            serialNumber = new TU32();
            name = new TStringA();
            registeredClientsAddresses = new TArray<TU16>();
        }

        public DeviceInfo(TU8 deviceType, TU16 address, TU32 serialNumber, TStringA name, TArray<TU16> registeredClientsAddresses)
        {
            DeviceType = deviceType;
            Address = address;
            SerialNumber = serialNumber;
            Name = name;
            this.registeredClientsAddresses = registeredClientsAddresses;
        }

        public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }

        TU16 address;

        public TU16 Address { get { return address; } set { address = value; } }

        TU32 serialNumber;

        public TU32 SerialNumber { get { return serialNumber; } set { serialNumber = value; } }

        TStringA name;

        public TStringA Name { get { return name; } set { name = value; } }

        TArray<TU16> registeredClientsAddresses;

        public TU16[] RegisteredClientsAddresses { get { return (TU16[])registeredClientsAddresses; } set { registeredClientsAddresses = (TArray<TU16>)value; } }

        public override ushort Type_Id => TypeId;

        /// <summary>
        /// Every instance hashes to the same value. This stays consistent with the field-wise
        /// Equals, because any two equal objects then share a hash.
        /// </summary>
        public override int GetHashCode()
        { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // An object of another runtime type, including a subclass, is judged by the base
            // class's Equals instead of field by field.
            if (obj.GetType() != typeof(DeviceInfo))
                return base.Equals(obj);
            DeviceInfo temp = (DeviceInfo)obj;

            if (!deviceType.Equals(temp.deviceType))
                return false;
            if (!address.Equals(temp.address))
                return false;
            if (!serialNumber.Equals(temp.serialNumber))
                return false;
            if (!name.Equals(temp.name))
                return false;
            if (!registeredClientsAddresses.Equals(temp.registeredClientsAddresses))
                return false;

            return true;
        }

        /// <summary>
        /// Two nulls are equal, and a null is never equal to a non-null. With a null and b
        /// non-null, the inner check returns false. With a non-null and b null, Equals returns
        /// false through its null check.
        /// </summary>
        public static bool operator ==(DeviceInfo a, DeviceInfo b)
        {
            if ((object)a != null || (object)b != null)
            {
                if ((object)a == null)
                    return false;
                return a.Equals(b);
            }

            return true;
        }

        public static bool operator !=(DeviceInfo a, DeviceInfo b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                deviceType.ToBinaryStream(writer);
                address.ToBinaryStream(writer);
                serialNumber.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                registeredClientsAddresses.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Each out argument writes straight into its field. If a later field fails to
                // unpack, the earlier fields keep their newly read values while Parsed becomes
                // Failed.
                reader.UnPack(out deviceType);
                reader.UnPack(out address);
                reader.UnPack(out serialNumber);
                reader.UnPack(out name);
                reader.UnPack(out registeredClientsAddresses);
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
