/*
 * Describes one mounted hardware item as a serializable value with type id 70. Its six fields are
 * an enabled flag, a name, a part number, a capability id, a hardware interface byte and a serial
 * number. Instances are created empty or from all six values, and are compared field by field in
 * declaration order. ParseBinaryStream unpacks the six fields in a fixed order and records in
 * Parsed whether it completed.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class MountedHw : DeviceValueType
    {
        TBool _Enabled;
        // Device name.
        TStringA _Name;
        // Device part number.
        TU32 _PartNumber;
        /// <summary>
        /// Capability and interface are kept as raw 16-bit and 8-bit numbers, and nothing here
        /// restricts their range.
        /// </summary>
        TU16 _CapabilityId;
        TU8 _HardwareInterface;
        // Device serial number.
        TU32 _SerialNumber;

        //=====================
        // Supporting Properties
        //=====================

        public TBool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        public TStringA Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public TU32 PartNumber
        {
            get { return _PartNumber; }
            set { _PartNumber = value; }
        }

        public TU16 CapabilityId
        {
            get { return _CapabilityId; }
            set { _CapabilityId = value; }
        }

        public TU8 HardwareInterface
        {
            get { return _HardwareInterface; }
            set { _HardwareInterface = value; }
        }

        public TU32 SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        public const ushort TypeId = 70;
        public override ushort Type_Id { get { return TypeId; } }

        //=====================
        // Constructors
        //=====================

        public MountedHw()
        {
            // Each field begins as a new empty value, so comparisons on a default-built object
            // never meet a null field.
            _Enabled = new TBool();
            _Name = new TStringA();
            _PartNumber = new TU32();
            _CapabilityId = new TU16();
            _HardwareInterface = new TU8();
            _SerialNumber = new TU32();
        }

        public MountedHw(
            TBool enabled,
            TStringA name,
            TU32 partNumber,
            TU16 capabilityId,
            TU8 hardwareInterface,
            TU32 serialNumber
            )
        {
            // Values are stored as passed; a null argument makes Equals throw when that field is
            // reached.
            _Enabled = enabled;
            _Name = name;
            _PartNumber = partNumber;
            _CapabilityId = capabilityId;
            _HardwareInterface = hardwareInterface;
            _SerialNumber = serialNumber;
        }

        public override int GetHashCode()
        {
            // Constant for all instances, so any objects that Equals treats as equal also hash
            // equally.
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            // A different runtime type, including a subclass, is handed to the base class
            // comparison.
            if (obj.GetType() != typeof(MountedHw)) return base.Equals(obj);
            MountedHw dongle = (MountedHw)obj;
            // Fields are compared in declaration order, and the first mismatch returns false
            // without checking the rest.
            if (!_Enabled.Equals(dongle._Enabled)) return false;
            if (!_Name.Equals(dongle._Name)) return false;
            if (!_PartNumber.Equals(dongle._PartNumber)) return false;
            if (!_CapabilityId.Equals(dongle._CapabilityId)) return false;
            if (!_HardwareInterface.Equals(dongle._HardwareInterface)) return false;
            if (!_SerialNumber.Equals(dongle._SerialNumber)) return false;
            return true;
        }

        public static bool operator ==(MountedHw a, MountedHw b)
        {
            if (System.Object.ReferenceEquals(a, b)) return true;
            // Casting to object avoids recursing into this operator; two nulls were already
            // handled as equal by ReferenceEquals.
            if (((object)a == null) || ((object)b == null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(MountedHw a, MountedHw b)
        {
            return !(a == b);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The stream must hold the six fields in exactly this order: flag, name, part
                // number, capability id, interface, serial number. Any data produced for this type
                // has to follow the same sequence.
                Globals.UnPack(reader, out _Enabled);
                Globals.UnPack(reader, out _Name);
                Globals.UnPack(reader, out _PartNumber);
                Globals.UnPack(reader, out _CapabilityId);
                Globals.UnPack(reader, out _HardwareInterface);
                Globals.UnPack(reader, out _SerialNumber);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing, and fields unpacked earlier keep their
                // new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
