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
    /// The AutoConfigMountedDevices_Response class.
    ///
    /// This request will configure XN to detect and load available owire devices.
    /// </summary>
    [Response()]
    internal class AutoConfigMountedDevices_Response : DeviceResponse<AutoConfigMountedDevices_Response>
    {
        /// <summary>
        /// This member contains the response function id value.
        /// </summary>
        public const byte Id = 1;


        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoConfigMountedDevices_Response"/> object.
        /// </summary>
        public AutoConfigMountedDevices_Response()
        {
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
                // This must stay equal to AutoConfigMountedDevices_Request.Id so the response is
                // matched to its request.
                return AutoConfigMountedDevices_Response.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "AutoConfigMountedDevices";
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
                // This matches the 2 second default of the matching request.
                return (TU16) 2;
            }
        }

        #endregion ---------------------------------------




        #region Function Methods ------------------------

        /// <summary>
        /// Convert object to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }



        /// <summary>
        /// Parse a request or response parameters from the binary stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The response carries no payload; parsing consumes no bytes and always completes.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // This keeps the shared Failed-then-rethrow contract even though the empty try
                // body raises nothing.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
