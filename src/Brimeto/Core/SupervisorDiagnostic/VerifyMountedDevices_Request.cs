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
    /// The VerifyMountedDevices_Request class.
    ///
    /// This request make XN to check if all devices listed in the owire_01.ini file are mounted correctly.
    /// </summary>
    [Request()]
    internal class VerifyMountedDevices_Request : DeviceRequest<VerifyMountedDevices_Request>
    {
        /// <summary>
        /// This member contains the request function id value.
        /// </summary>
        public const byte Id = 6;


        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyMountedDevices_Request"/> object.
        /// </summary>
        public VerifyMountedDevices_Request()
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
                // Id 6 is the last in this group; new functions on interface 254 need an id not
                // already used by another request.
                return VerifyMountedDevices_Request.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "VerifyMountedDevices";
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
                // The default timeout is 2 seconds.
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
                // There are no parameters to read, so parsing always completes and count is
                // ignored.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // This keeps the shared Failed-then-rethrow contract.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
