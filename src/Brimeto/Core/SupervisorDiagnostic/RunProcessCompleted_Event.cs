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
    /// The RunProcessCompleted_Event class.
    /// 
    /// This event will send (from "XSC") to XN server when finished run a program.
    /// 
    /// The .CSV program (list of <see cref="RunProcess_Request"/>) will immediately  exit after reporting
    /// this event to XN server
    /// self diagnostic control module has to send this event to XN server automatically.
    /// </summary>
    [DeviceEvent()]
    internal class RunProcessCompleted_Event : DeviceEventFromServer<RunProcessCompleted_Event>
    {
        #region Properties ------------------------------------------------------

        private TU32 exitCode;
        private TU64 executionTime;
        private TStringW outputFile;
        private TStringW errorFile;

        /// <summary>
        /// Get or set the process exit code value
        /// </summary>
        public TU32 ExitCode
        {
            get { return this.exitCode; }
            set { this.exitCode = value; }
        }

        /// <summary>
        /// Get or set the process execution time value (second)
        /// </summary>
        public TU64 ExecutionTime
        {
            get { return this.executionTime; }
            set { this.executionTime = value; }
        }

        /// <summary>
        /// Get or set the standard output file
        /// </summary>
        public TStringW OutputFile
        {
            get { return this.outputFile; }
            set { this.outputFile = value; }
        }

        /// <summary>
        /// Get or set the standard error output file
        /// </summary>
        public TStringW ErrorFile
        {
            get { return this.errorFile; }
            set { this.errorFile = value; }
        }

        #endregion




        /// <summary>
        /// Function Id value
        /// </summary>
        public const byte Id = 19;




        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProcessCompleted_Event"/> object.
        /// </summary>
        public RunProcessCompleted_Event()
        {
            // The default exit code is the non-zero value 0x00FFFFFF rather than 0, so an event
            // built without a real exit code does not read as a zero exit code.
            this.exitCode = new TU32(0x00FFFFFF);
            this.executionTime = new TU64(0);
            this.outputFile = new TStringW();
            this.errorFile = new TStringW();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProcessCompleted_Event"/> object.
        /// </summary>
        public RunProcessCompleted_Event(TU32 exitCode, TU64 executionTime, TStringW outputFile, TStringW errorFile)
        {
            // The given instances are stored as passed, with no null check; a null argument
            // surfaces later as an exception from ToBinaryStream.
            this.exitCode = exitCode;
            this.executionTime = executionTime;
            this.outputFile = outputFile;
            this.errorFile = errorFile;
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
                // Id 19 must match the value the server expects for this event; changing it
                // changes how the receiving side dispatches it.
                return RunProcessCompleted_Event.Id;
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
                return "RunProcessCompleted";
            }
        }

        /// <summary>
        /// Gets the interface Id of the device owning this function
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Every message in this group reports interface 254. Together with the function id
                // this selects the message type, so the pair must stay unique within the
                // interface.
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
                // Fields are written in a fixed order: exit code, execution time, output file,
                // error file. ParseBinaryStream reads them back in the same order, so reordering
                // or inserting a field here must be mirrored there or every later field is
                // misread.
                this.exitCode.ToBinaryStream(writer);
                this.executionTime.ToBinaryStream(writer);
                this.outputFile.ToBinaryStream(writer);
                this.errorFile.ToBinaryStream(writer);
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
                // Unpacking follows the exact write order of ToBinaryStream. The count argument is
                // not consulted; each field reads only as many bytes as its own type consumes.
                Globals.UnPack<TU32>(reader, out this.exitCode);
                Globals.UnPack<TU64>(reader, out this.executionTime);
                Globals.UnPack<TStringW>(reader, out this.outputFile);
                Globals.UnPack<TStringW>(reader, out this.errorFile);
                // Parsed is set to Complete only after all four fields unpacked without throwing.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On any read failure the message is marked Failed before the exception is
                // rethrown, so a caller that catches it can still see the parse did not finish.
                // Fields unpacked before the failure keep their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------




    } // End of class
} // End of namesapce
