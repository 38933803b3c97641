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
    /// The ReadAllOwire_Request class.
    ///
    /// This request will read the Capabilites of all Owire Modules in a given system.
    /// </summary>
    [Request()]
    internal class ReadAllOwire_Request : DeviceRequest<ReadAllOwire_Request>
    {
        /// <summary>
        /// This member contains the request function id value.
        /// </summary>
        public const byte Id = 4;


        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadAllOwire_Request"/> object.
        /// </summary>
        public ReadAllOwire_Request()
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
                // Id 4 pairs this request with ReadAllOwire_Response.
                return ReadAllOwire_Request.Id;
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
                // Reading every module gets a 20 second default, ten times the 2 seconds used by
                // the single-step requests here.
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
        }



        /// <summary>
        /// Parse a request or response parameters from the binary stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // There are no parameters, so no bytes are read; count is ignored.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // This keeps the shared failure contract.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
