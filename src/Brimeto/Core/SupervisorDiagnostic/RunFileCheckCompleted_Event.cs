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
    /// The RunFileCheckCompleted_Event class.
    /// 
    /// This event will send (from "XSC") to XN server when completed Win32 file check.
    /// </summary>
    [DeviceEvent()]
    internal class RunFileCheckCompleted_Event : DeviceEventFromServer<RunFileCheckCompleted_Event>
    {
        #region Properties ------------------------------------------------------

        private TD32 result;

        /// <summary>
        ///  Get or set the diagnostic process has completed successfully
        /// </summary>
        public TD32 Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        #endregion




        /// <summary>
        /// Function Id value
        /// </summary>
        public const byte Id = 1;




        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RunFileCheckCompleted_Event"/> object.
        /// </summary>
        public RunFileCheckCompleted_Event()
        {
            this.result = new TD32();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunFileCheckCompleted_Event"/> object.
        /// </summary>
        public RunFileCheckCompleted_Event(TD32 result)
        {
            this.result = result;
        }
        #endregion





        #region Properties -------------------------------

        /// <summary>
        /// Gets the function Id  value.
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                // Event id 1 shares its number with AutoConfigMountedDevices; they are told apart
                // by kind, event versus request or response, and not by the id alone.
                return RunFileCheckCompleted_Event.Id;
            }
        }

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
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "RunFileCheckCompleted";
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
        #endregion ---------------------------------------




        #region Function Methods ------------------------

        /// <summary>
        /// Convert object to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The payload is the single result value; ParseBinaryStream reads exactly this one
                // field back.
                this.result.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Parse the object from the binary stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Only one field is read, so the count argument is ignored, and any bytes after
                // the result are left in the reader.
                Globals.UnPack<TD32>(reader, out this.result);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed read marks the event Failed before rethrowing, so callers can tell a
                // partial parse from a complete one.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------




    } // End of class
} // End of namesapce
