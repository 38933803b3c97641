/*
 * Defines two data carriers derived from DeviceValueType. One pairs a sync time with a status and
 * a unit description; the other describes a firmware part by name, part ID and version. Each keeps
 * its values in property-wrapped fields and reports a fixed type ID through Type_Id. Each compares
 * by value: Equals checks the exact runtime type and then each field in turn, and the == and !=
 * operators handle null and identical references before deferring to Equals. The firmware part
 * also overrides ToBinaryStream to emit its three fields in declaration order.
 */
using System;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.XnpInternal
{
    [Data]
    class UnitSyncTime : DeviceValueType
    {
        public const ushort TypeId = 257; 

        /// <summary>
        /// Default instance holds a new TSyncTime, status Off and a new TStringA, so all three
        /// fields are non-null when Equals calls methods on them.
        /// </summary>
        public UnitSyncTime()
            : base()
        {
            _time =  new TSyncTime() ;
            _status = SyncStatus.Off;
            _unitDescription = new TStringA();
        }

        /// <summary>
        /// Stores the arguments as given with no null check, so a null argument leaves that field
        /// null.
        /// </summary>
        public UnitSyncTime (TSyncTime time, SyncStatus status, TStringA unitDescription) 
        {
            _time = time;
                    _status = status;
                    _unitDescription = unitDescription;
        }

        private Brimeto.Core.CommonTypes.TSyncTime _time;

        public Brimeto.Core.CommonTypes.TSyncTime Time
        {
            get { return _time; }
            set { _time = value; }
        }
        
        private SyncStatus _status;

        public SyncStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        private Brimeto.Types.TStringA _unitDescription;

        public Brimeto.Types.TStringA UnitDescription
        {
            get { return _unitDescription; }
            set { _unitDescription = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A constant hash stays consistent with the field-based Equals, since equal instances
        /// always share it, but every instance lands in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            // Only an object of exactly this runtime type is compared field by field; a derived or
            // unrelated type goes to the base class comparison.
            if (!typeof(UnitSyncTime).Equals(obj.GetType()))
                return base.Equals(obj);
            UnitSyncTime other = (UnitSyncTime)obj;
            // Fields are checked in declaration order, and the first mismatch returns false.
            if (!(_time.Equals(other._time)))
                return false;
            if (!(_status.Equals(other._status)))
                return false;
            if (!(_unitDescription.Equals(other._unitDescription)))
                return false;
            return true;
        }

        /// <summary>
        /// The null test casts to object so it does not call this operator again, which would
        /// recurse without end.
        /// </summary>
        public static bool operator ==(UnitSyncTime a, UnitSyncTime b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
        
            // Return true if the fields match:
            return a.Equals(b);
        }
        
        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(UnitSyncTime a, UnitSyncTime b)
        {
            return !(a == b);
        }
}

    [Data]
    class FirmwarePart : DeviceValueType
    {
        public const ushort TypeId = 258; 

        public FirmwarePart()
            : base()
        {
            _name =  new TStringA() ;
            _partId = new TU32();
            _version = new Brimeto.Core.CommonTypes.VersionNumber();
        }

        public FirmwarePart (TStringA name, TU32 partId, Brimeto.Core.CommonTypes.VersionNumber version) 
        {
            _name = name;
                    _partId = partId;
                    _version = version;
        }

        private Brimeto.Types.TStringA _name;

        public Brimeto.Types.TStringA Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        private Brimeto.Types.TU32 _partId;

        public Brimeto.Types.TU32 PartId
        {
            get { return _partId; }
            set { _partId = value; }
        }
        
        private Brimeto.Core.CommonTypes.VersionNumber _version;

        public Brimeto.Core.CommonTypes.VersionNumber Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            if (!typeof(FirmwarePart).Equals(obj.GetType()))
                return base.Equals(obj);
            FirmwarePart other = (FirmwarePart)obj;
            if (!(_name.Equals(other._name)))
                return false;
            if (!(_partId.Equals(other._partId)))
                return false;
            if (!(_version.Equals(other._version)))
                return false;
            return true;
        }

        public static bool operator ==(FirmwarePart a, FirmwarePart b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
        
            // Return true if the fields match:
            return a.Equals(b);
        }
        
        public static bool operator !=(FirmwarePart a, FirmwarePart b)
        {
            return !(a == b);
        }
        
                /// <summary>
                /// Writes name, then part ID, then version; this order is the wire layout, so a
                /// reader must take the fields in the same sequence.
                /// </summary>
                public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _name.ToBinaryStream(writer);
                _partId.ToBinaryStream(writer);
                _version.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the caller sees the original exception and stack trace,
                // and anything already written is not rolled back.
                throw;
            }
        }


    }
}
