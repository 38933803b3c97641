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
    /// The CheckLockedOperatingSystem_Request class.
    ///
    /// This request will check if the checkbox "lock operating system" is enabled or not.
    /// </summary>
    [Request()]
    internal class CheckLockedOperatingSystem_Request : DeviceRequest<CheckLockedOperatingSystem_Request>
    {
        /// <summary>
        /// This member contains the request function id value.
        /// </summary>
        public const byte Id = 2;


        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckLockedOperatingSystem_Request"/> object.
        /// </summary>
        public CheckLockedOperatingSystem_Request()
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
                // Id 2 pairs this request with CheckLockedOperatingSystem_Response on interface
                // 254.
                return CheckLockedOperatingSystem_Request.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "CheckLockedOperatingSystem";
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
                // There are no parameters to read, so the stream is left untouched and parsing
                // always completes.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // This keeps the shared failure contract, though nothing in the try body can
                // throw.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
