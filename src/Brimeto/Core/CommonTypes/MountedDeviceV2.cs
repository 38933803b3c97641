/*
 * Holds the description of one mounted device, made of a capability id, a serial, a device type, a
 * hub chain value and a service info string, and reads it from a binary stream. ParseBinaryStream
 * fills the five fields strictly in that order through Globals.UnPack, so the layout of the
 * incoming bytes must match it field for field. Parsed is set to Complete after the last field is
 * read, or to Failed when any read throws, and the exception is passed on. Equality compares the
 * same five fields in the same order, and every instance shares the hash code 0.
 */
using System;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Type_Id reports the TypeId constant 65 for every instance. The no-argument constructor gives
    /// each field its own empty value, so Equals can run on a fresh instance without touching a
    /// null field.
    /// </summary>
    [Data()]
    internal class MountedDeviceV2 : DeviceValueType
    {

        TU16 deviceCapabilityIdOfMountedDevice;


        TU32 deviceSerialOfMountedDevice;


        TU8 deviceTypeOfMountedDevice;


        TU32 hubChainOfMountedDevice;


        TStringA serviceInfoOfMountedDevice;

        public const ushort TypeId = 65;

        public MountedDeviceV2()
        {
            deviceCapabilityIdOfMountedDevice = new TU16();
            deviceSerialOfMountedDevice = new TU32();
            deviceTypeOfMountedDevice = new TU8();
            hubChainOfMountedDevice = new TU32();
            serviceInfoOfMountedDevice = new TStringA();
        }

        /// <summary>
        /// Keeps the five given objects as they are; nothing is validated or copied here, so later
        /// changes made to a passed-in object can show through this instance.
        /// </summary>
        public MountedDeviceV2(TU16 deviceCapabilityId, TU32 deviceSerial, TU8 deviceType, TU32 hubChain, TStringA serviceInfo)
        {
            deviceCapabilityIdOfMountedDevice = deviceCapabilityId;
            deviceSerialOfMountedDevice = deviceSerial;
            deviceTypeOfMountedDevice = deviceType;
            hubChainOfMountedDevice = hubChain;
            serviceInfoOfMountedDevice = serviceInfo;
        }
    
        public TU16 DeviceCapabilityId
        {
            get { return this.deviceCapabilityIdOfMountedDevice; }
            set { this.deviceCapabilityIdOfMountedDevice = value; }
        }

        public TU32 DeviceSerial
        {
            get { return this.deviceSerialOfMountedDevice; }
            set { this.deviceSerialOfMountedDevice = value; }
        }

        public TU8 DeviceType
        {
            get { return this.deviceTypeOfMountedDevice; }
            set { this.deviceTypeOfMountedDevice = value; }
        }

        public TU32 HubChain
        {
            get { return this.hubChainOfMountedDevice; }
            set { this.hubChainOfMountedDevice = value; }
        }

        public TStringA ServiceInfo
        {
            get { return this.serviceInfoOfMountedDevice; }
            set { this.serviceInfoOfMountedDevice = value; }
        }

        public override UInt16 Type_Id { get { return TypeId; } }
        
        /// <summary>
        /// A constant hash never contradicts Equals, even when field values change after the object
        /// is placed in a collection, but all instances then share one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                // An exact type check, so a subclass instance is never compared field by field and
                // falls to base.Equals. The five fields are then checked in declaration order,
                // stopping at the first one that differs.
                if (obj.GetType() == typeof(MountedDeviceV2))
                {
                    MountedDeviceV2 compare = (MountedDeviceV2)obj;
                    if (!this.deviceCapabilityIdOfMountedDevice.Equals((object)compare.deviceCapabilityIdOfMountedDevice))
                    {
                        return false; 
                    }
                    if (!this.deviceSerialOfMountedDevice.Equals((object)compare.deviceSerialOfMountedDevice))
                    {
                        return false; 
                    }
                    if (!this.deviceTypeOfMountedDevice.Equals((object)compare.deviceTypeOfMountedDevice))
                    {
                        return false; 
                    }
                    if (!this.hubChainOfMountedDevice.Equals((object)compare.hubChainOfMountedDevice))
                    {
                        return false; 
                    }
                    // The service info string is compared through its own Equals like the numeric
                    // fields, so whether two strings count as equal is decided entirely by
                    // TStringA.
                    if (!this.serviceInfoOfMountedDevice.Equals((object)compare.serviceInfoOfMountedDevice))
                    {
                        return false; 
                    }
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
        }

        public static bool operator ==(MountedDeviceV2 a, MountedDeviceV2 b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Reached only when both operands are non-null and are different instances, so the
            // result is exactly the field comparison in Equals.
            return a.Equals(b);
        }

        public static bool operator !=(MountedDeviceV2 a, MountedDeviceV2 b)
        {
            return !(a == b);
        }


        /// <summary>
        /// The count argument is not read here; the amount consumed from the stream is whatever the
        /// five UnPack calls take.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order is capability id, serial, type, hub chain, then service info, and
                // reordering these lines changes the expected byte layout.
                Globals.UnPack(reader, out this.deviceCapabilityIdOfMountedDevice);
                Globals.UnPack(reader, out this.deviceSerialOfMountedDevice);
                Globals.UnPack(reader, out this.deviceTypeOfMountedDevice);
                Globals.UnPack(reader, out this.hubChainOfMountedDevice);
                Globals.UnPack(reader, out this.serviceInfoOfMountedDevice);
                
                // Set only after all five reads succeed, so Complete means every field was
                // replaced from the stream.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Fields already unpacked before the failure keep their new values, so a Failed
                // instance can hold a mix of new and old data.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
}
