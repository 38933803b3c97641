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
    /// The VerifyCapabilitiesWithOWire_Response class.
    ///
    /// This request will verify Owire module in the sytem
    /// </summary>
    [Response()]
    internal class VerifyCapabilitiesWithOWire_Response : DeviceResponse<VerifyCapabilitiesWithOWire_Response>
    {
        /// <summary>
        /// This member contains the response function id value.
        /// </summary>
        public const byte Id = 5;

        #region Properties ------------------------------------------------------

        private TArray<MissingInfo> missingCapabilities;
        private TArray<MissingInfo> missingOwires;

        /// <summary>
        /// Get Items which are missing capabilities
        /// </summary>
        public MissingInfo[] MissingCapabilities
        {
            get { return this.missingCapabilities; }
            set { this.missingCapabilities = value; }
        }

        /// <summary>
        /// Get missing O-wire modules
        /// </summary>
        public MissingInfo[] MissingOwires
        {
            get { return this.missingOwires; }
            set { this.missingOwires = value; }
        }

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyCapabilitiesWithOWire_Response"/> object.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Response()
        {
            // Both lists start empty, so an unparsed response reports nothing missing and still
            // serializes.
            this.missingCapabilities = new TArray<MissingInfo>();
            this.missingOwires = new TArray<MissingInfo>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyCapabilitiesWithOWire_Response"/> object.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Response(TArray<MissingInfo> missingCapabilities, TArray<MissingInfo> missingOwires)
        {
            // Both arrays are stored as given; null is not checked here.
            this.missingCapabilities = missingCapabilities;
            this.missingOwires = missingOwires;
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
                // This must equal VerifyCapabilitiesWithOWire_Request.Id for the pairing.
                return VerifyCapabilitiesWithOWire_Response.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "VerifyCapabilitiesWithOWire";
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
                // Missing capabilities are written before missing modules; the two lists share the
                // element type MissingInfo, so swapping them would not fail to parse but would
                // silently swap their meaning.
                this.missingCapabilities.ToBinaryStream(writer);
                this.missingOwires.ToBinaryStream(writer);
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
                // The read order must match the write order exactly. Because both lists have the
                // same type, a mismatch would go undetected and produce wrong results.
                Globals.UnPack<TArray<MissingInfo>>(reader, out this.missingCapabilities);
                Globals.UnPack<TArray<MissingInfo>>(reader, out this.missingOwires);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failure in either list marks the response Failed before rethrowing.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
