namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Security;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// The ReadAllOwire_Response class.
    ///
    /// This request will read the Capabilites of all Owire Modules in a given system.
    /// </summary>
    [Response()]
    internal class ReadAllOwire_Response : DeviceResponse<ReadAllOwire_Response>
    {
        /// <summary>
        /// This member contains the response function id value.
        /// </summary>
        public const byte Id = 4;

        #region Properties ------------------------------------------------------

        private TArray<OWireData> oWires;

        /// <summary>
        /// Get OWires information
        /// </summary>
        public OWireData[] OWires
        {
            // The property exposes plain arrays, while the field holds a TArray. Assigning works
            // only through a conversion between the two types that TArray provides.
            get { return this.oWires; }
            set { this.oWires = value; }
        }

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadAllOwire_Response"/> object.
        /// </summary>
        public ReadAllOwire_Response()
        {
            // The default is an empty array, so an unparsed response serializes an empty list
            // rather than failing on null.
            this.oWires = new TArray<OWireData>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadAllOwire_Response"/> object.
        /// </summary>
        public ReadAllOwire_Response(TArray<OWireData> oWires)
        {
            // The array is stored as given; null is not rejected until serialization.
            this.oWires = oWires;
        }
        #endregion ------------------------------------




        #region Properties -------------------------------

        /// <summary>
        ///
        ///  Tell if the Function is internal function of the lib or not
        ///
        /// </summary>
        [DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the function Id  value.
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                return ReadAllOwire_Response.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "ReadAllOwire";
            }
        }

        /// <summary>
        /// Gets the interface Id of the device owning this function
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                return 254;
            }
        }


        /// <summary>
        /// Gets the default request timeout (second) of this function.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // This matches the request's 20 second default.
                return (TU16) 20;
            }
        }

        #endregion ---------------------------------------




        #region Function Methods ------------------------

        /// <summary>
        /// Convert object to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole list is written by TArray's own serializer; the reader must use the
                // same TArray<OWireData> type for the layout to match.
                this.oWires.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Parse a request or response parameters from the binary stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The read type must be exactly TArray<OWireData>, mirroring the write; any other
                // element type would misread the stream.
                Globals.UnPack<TArray<OWireData>>(reader, out this.oWires);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A truncated or malformed list marks the response Failed before rethrowing.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
