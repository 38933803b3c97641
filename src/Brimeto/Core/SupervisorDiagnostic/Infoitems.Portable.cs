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
    ///	Data for MessageType OWireData
    /// </summary>
    [Data]
    class OWireData : DeviceValueType
    {
        /// <summary>
        /// ValueTypeID of OWireData
        /// </summary>
        public new const ushort TypeId = 0xFE02;    //65026

        /// <summary>
        /// Constructor for OWireData
        /// </summary>		
        public OWireData()
        {
            // The default constructor gives each field an empty value, so Equals and
            // ToBinaryStream can run on a new instance without null fields.
            Address = new TU64();

            Data = new TBlob();
        }

        /// <summary>
        /// Constructor for OWireData with parameter
        /// </summary>				
        public OWireData(TU64 address, TBlob data)
        {
            this.Address = address;

            this.Data = data;
        }
        //--------------------------------------------------------------
        // Fields:       Address
        // Type:         TU64
        //--------------------------------------------------------------
        private TU64 _Address;
        /// <summary>
        /// get/set for Address
        /// </summary>
        public TU64 Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        //--------------------------------------------------------------
        // Fields:       Data
        // Type:         TBlob
        //--------------------------------------------------------------
        private TBlob _Data;
        /// <summary>
        /// get/set for Data
        /// </summary>
        public TBlob Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        /// <summary>
        /// Gets the ValueTypeId of OWireData
        /// </summary>
        /// <returns>ushort containing value type id of OWireData</returns>
		public override ushort Type_Id
        {
            get
            {

                return TypeId;
            }
        }

        /// <summary>
        /// Override of GetHashCode for OWireData
        /// </summary>		
        public override int GetHashCode()
        {
            // Every instance returns the same hash, so equal objects always hash alike whatever
            // their field values, at the cost of hashed collections putting all of them in one
            // bucket.
            return 0;
        }

        /// <summary>
        /// Override of Equals for OWireData
        /// </summary>		
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            // For any other runtime type, including subclasses, the comparison falls back to the
            // base class's equality.
            if (obj.GetType() != typeof(OWireData))
                return base.Equals(obj);

            OWireData a = (OWireData)obj;

            // The fields are compared by value. A null Address or Data on this instance throws
            // here instead of comparing unequal.
            if (!this._Address.Equals(a._Address))
                return false;


            if (!this._Data.Equals(a._Data))
                return false;

            return true;
        }

        /// <summary>
        /// Override of == operator for OWireData
        /// </summary>		
        public static bool operator ==(OWireData a, OWireData b)
        {
            //checks for null
            if (ReferenceEquals(a, null))
            {
                // Two null operands are equal. One null operand and one non-null operand are
                // unequal.
                return ReferenceEquals(b, null);
            }

            // Here a is non-null, so Equals handles the case where b is null and returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// Override of != operator for OWireData
        /// </summary>		
        public static bool operator !=(OWireData a, OWireData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// To serialize from OWireData to stream
        /// </summary>		
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {

                // Address is written first and Data second; ParseBinaryStream reads in this same
                // order.
                this.Address.ToBinaryStream(writer);



                this.Data.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }

        }

        /// <summary>
        /// To de-serialize to OWireData from stream
        /// </summary>		
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {


                // The field order here is the wire order, so Address must be read before Data and
                // must match the write order in ToBinaryStream.
                Globals.UnPack(reader, out this._Address);
                // Passing the field back through the property leaves the value unchanged, but it
                // keeps every assignment going through the setter.
                this.Address = this._Address;


                Globals.UnPack(reader, out this._Data);
                this.Data = this._Data;
                // Complete is set only after every field has been read without an exception.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // A partial read leaves some fields updated and others at their old values, so
                // Failed marks the object as unusable before the exception is rethrown.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
