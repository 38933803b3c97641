/*
 * Holds one device's serial, its type and its list of CapabilityV2 entries as a single device
 * value, and moves it to and from a binary stream. Writing and parsing handle the three fields in
 * one fixed order: serial, type, then the capability array, so a change to one method must be
 * mirrored in the other. Parsing replaces each field through Globals.UnPack and records success or
 * failure in Parsed before any exception leaves. Equality compares the three fields in turn, and
 * the hash code is the same constant for every instance.
 */
using System;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// The no-argument constructor fills every field with a fresh empty value, so a new instance
    /// can be compared or written before any parse, and Type_Id reports the TypeId constant 66.
    /// </summary>
    [Data()]
    internal class CapabilityListV2 : DeviceValueType
    {

        TU32 deviceSerialOfCapabilityList;


        TU8 deviceTypeOfCapabilityList;


        TArray<CapabilityV2> capabilities;

        public const ushort TypeId = 66;

        public CapabilityListV2()
        {
            deviceSerialOfCapabilityList = new TU32();
            deviceTypeOfCapabilityList = new TU8();
            capabilities = new TArray<CapabilityV2>();
        }

        /// <summary>
        /// Stores the given objects directly, with no null checks and no copies made here.
        /// </summary>
        public CapabilityListV2(TU32 deviceSerial, TU8 deviceType, TArray<CapabilityV2> capabilities)
        {
            deviceSerialOfCapabilityList = deviceSerial;
            deviceTypeOfCapabilityList = deviceType;
            this.capabilities = capabilities;
        }
    
        public TU32 DeviceSerial
        {
            get { return this.deviceSerialOfCapabilityList; }
            set { this.deviceSerialOfCapabilityList = value; }
        }

        public TU8 DeviceType
        {
            get { return this.deviceTypeOfCapabilityList; }
            set { this.deviceTypeOfCapabilityList = value; }
        }

        public CapabilityV2[] Capabilities
        {
            // Both directions go through TArray's cast conversions, so callers see a CapabilityV2
            // array rather than the stored TArray field itself.
            get { return (CapabilityV2[])this.capabilities; }
            set { this.capabilities = (TArray<CapabilityV2>)value; }
        }

        public override UInt16 Type_Id { get { return TypeId; } }
        
        /// <summary>
        /// Every instance hashes to 0, which stays consistent with Equals whatever the fields hold
        /// but puts all instances in one hash bucket.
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
                // Only an exact CapabilityListV2 is compared field by field; a subclass instance
                // or any other type goes to base.Equals. The first field that differs returns
                // false.
                if (obj.GetType() == typeof(CapabilityListV2))
                {
                    CapabilityListV2 compare = (CapabilityListV2)obj;
                    if (!this.deviceSerialOfCapabilityList.Equals((object)compare.deviceSerialOfCapabilityList))
                    {
                        return false; 
                    }
                    if (!this.deviceTypeOfCapabilityList.Equals((object)compare.deviceTypeOfCapabilityList))
                    {
                        return false; 
                    }
                    // Unlike the two scalar fields, the array is compared without an object cast,
                    // so which Equals overload runs depends on the methods TArray declares.
                    if (!this.capabilities.Equals(compare.capabilities))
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

        public static bool operator ==(CapabilityListV2 a, CapabilityListV2 b)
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

            // Both are non-null here. The object casts in the null check above keep it from
            // calling this operator again.
            return a.Equals(b);
        }

        public static bool operator !=(CapabilityListV2 a, CapabilityListV2 b)
        {
            return !(a == b);
        }


        /// <summary>
        /// Fields are written as serial, type, then capabilities, the same order ParseBinaryStream
        /// reads them in; the catch block only rethrows.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.deviceSerialOfCapabilityList.ToBinaryStream(writer);
                this.deviceTypeOfCapabilityList.ToBinaryStream(writer);
                this.capabilities.ToBinaryStream(writer);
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
                // Each UnPack writes straight into the field through its out argument, so if a
                // later call throws, the fields unpacked before it already hold their new values.
                Globals.UnPack(reader, out this.deviceSerialOfCapabilityList);
                Globals.UnPack(reader, out this.deviceTypeOfCapabilityList);
                Globals.UnPack(reader, out this.capabilities);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Parsed is marked Failed before rethrowing, so the caller gets the exception and
                // the object also records the failed parse.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
}
