using System;
using System.IO;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.XnpInternal;

using Brimeto.Types;
using Brimeto.Types.Utils;
using Brimeto.Types.Devices;


namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    ///	Data for MessageType MissingInfo
    /// </summary>
    [Data]
    class MissingInfo : DeviceValueType
    {
        /// <summary>
        /// ValueTypeID of MissingInfo
        /// </summary>
        public new const ushort TypeId = 0xFE01;    //65025

        /// <summary>
        /// Constructor for MissingInfo
        /// </summary>		
        public MissingInfo()
        {
            // Each field starts as an empty typed value, not null, so equality and parsing can run
            // on a default instance.
            Name = new TStringA();

            CapabilityId = new TU16();

            SerialNumber = new TU32();
        }

        /// <summary>
        /// Constructor for MissingInfo with parameter
        /// </summary>				
        public MissingInfo(TStringA name, TU16 capabilityId, TU32 serialNumber)
        {
            // The arguments are stored as given, with no null checks, so a null here will surface
            // later in Equals.
            this.Name = name;

            this.CapabilityId = capabilityId;

            this.SerialNumber = serialNumber;
        }
        //--------------------------------------------------------------
        // Fields:       Name
        // Type:         TStringA
        //--------------------------------------------------------------
        private TStringA _Name;
        /// <summary>
        /// get/set for Name
        /// </summary>
        public TStringA Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        //--------------------------------------------------------------
        // Fields:       CapabilityId
        // Type:         TU16
        //--------------------------------------------------------------
        private TU16 _CapabilityId;
        /// <summary>
        /// get/set for CapabilityId
        /// </summary>
        public TU16 CapabilityId
        {
            get
            {
                return _CapabilityId;
            }
            set
            {
                _CapabilityId = value;
            }
        }

        //--------------------------------------------------------------
        // Fields:       SerialNumber
        // Type:         TU32
        //--------------------------------------------------------------
        private TU32 _SerialNumber;
        /// <summary>
        /// get/set for SerialNumber
        /// </summary>
        public TU32 SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
            }
        }

        /// <summary>
        /// Gets the ValueTypeId of MissingInfo
        /// </summary>
        /// <returns>ushort containing value type id of MissingInfo</returns>
		public override ushort Type_Id
        {
            get
            {

                return TypeId;
            }
        }

        /// <summary>
        /// Override of GetHashCode for MissingInfo
        /// </summary>		
        public override int GetHashCode()
        {
            // A constant hash keeps GetHashCode consistent with the value-based Equals for any mix
            // of fields, though every instance lands in the same hash bucket.
            return 0;
        }

        /// <summary>
        /// Override of Equals for MissingInfo
        /// </summary>		
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Objects of any other exact type, subclasses included, are compared by the base
            // class's rules instead of field by field.
            if (obj.GetType() != typeof(MissingInfo))
                return base.Equals(obj);

            MissingInfo a = (MissingInfo)obj;

            // Comparison stops at the first field that differs. A null Name on this instance
            // throws rather than returning false.
            if (!this._Name.Equals(a._Name))
                return false;


            if (!this._CapabilityId.Equals(a._CapabilityId))
                return false;


            if (!this._SerialNumber.Equals(a._SerialNumber))
                return false;

            return true;
        }

        /// <summary>
        /// Override of == operator for MissingInfo
        /// </summary>		
        public static bool operator ==(MissingInfo a, MissingInfo b)
        {
            //checks for null
            if (ReferenceEquals(a, null))
            {
                // Both null gives true. Only a null gives false.
                return ReferenceEquals(b, null);
            }

            // At this point a is non-null, and Equals returns false when b is null.
            return a.Equals(b);
        }

        /// <summary>
        /// Override of != operator for MissingInfo
        /// </summary>		
        public static bool operator !=(MissingInfo a, MissingInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// To de-serialize to MissingInfo from stream
        /// </summary>		
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {


                // Fields are read in wire order: Name, then CapabilityId, then SerialNumber.
                // Reordering these reads would shift every later field.
                Globals.UnPack(reader, out this._Name);
                // The out parameter fills the backing field directly. This assignment just routes
                // the same value through the setter.
                this.Name = this._Name;


                Globals.UnPack(reader, out this._CapabilityId);
                this.CapabilityId = this._CapabilityId;


                Globals.UnPack(reader, out this._SerialNumber);
                this.SerialNumber = this._SerialNumber;
                // Complete is reached only once all three fields have been read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // An exception partway through leaves the earlier fields overwritten and the later
                // ones stale. Failed records this before the exception is rethrown.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
