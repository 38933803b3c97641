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
    /// The CheckLockedOperatingSystem_Response class.
    ///
    /// This request will check if the checkbox "lock operating system" is enabled or not.
    /// </summary>
    [Response()]
    internal class CheckLockedOperatingSystem_Response : DeviceResponse<CheckLockedOperatingSystem_Response>
    {
        /// <summary>
        /// This member contains the response function id value.
        /// </summary>
        public const byte Id = 2;

        #region Properties ------------------------------------------------------

        private TBool isLocked;

        /// <summary>
        /// Whether "Lock operating system" is enabled or not
        /// </summary>
        public TBool IsLocked
        {
            get { return this.isLocked; }
            set { this.isLocked = value; }
        }

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckLockedOperatingSystem_Response"/> object.
        /// </summary>
        public CheckLockedOperatingSystem_Response()
        {
            // A fresh TBool is the default, so a response that is never parsed still serializes a
            // value instead of failing on a null field.
            this.isLocked = new TBool();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckLockedOperatingSystem_Response"/> object.
        /// </summary>
        public CheckLockedOperatingSystem_Response(TBool isLocked)
        {
            // The caller's TBool is kept as given; null is not rejected here.
            this.isLocked = isLocked;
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
                // This must equal CheckLockedOperatingSystem_Request.Id so the reply is paired
                // with its request.
                return CheckLockedOperatingSystem_Response.Id;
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
            try
            {
                // The only payload is the lock flag, written as a TBool.
                this.isLocked.ToBinaryStream(writer);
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
                // The single TBool read must mirror the write in ToBinaryStream; count is not
                // checked.
                Globals.UnPack<TBool>(reader, out this.isLocked);
                // Complete is set only after the flag has been unpacked.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If the flag cannot be read the response is marked Failed, and isLocked may still
                // hold its previous value.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
