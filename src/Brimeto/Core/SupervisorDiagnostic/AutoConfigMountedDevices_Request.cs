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
    /// The AutoConfigMountedDevices_Request class.
    ///
    /// This request will configure XN to detect and load available owire devices.
    /// </summary>
    [Request()]
    internal class AutoConfigMountedDevices_Request : DeviceRequest<AutoConfigMountedDevices_Request>
    {
        /// <summary>
        /// This member contains the request function id value.
        /// </summary>
        public const byte Id = 1;


        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoConfigMountedDevices_Request"/> object.
        /// </summary>
        public AutoConfigMountedDevices_Request()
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
                // Request and response for the same function share id 1 and interface 254, which
                // is how a response is paired with its request.
                return AutoConfigMountedDevices_Request.Id;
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
                // The default timeout is 2 seconds for this configuration request.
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
                // The request has no parameters, so parsing reads nothing and always marks itself
                // Complete; the count argument is ignored.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // With no reads in the try block this path is not reached by the shown code, but
                // it keeps the same Failed-then-rethrow contract as messages that carry fields.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
