using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Runs a named process
    /// </summary>
    [Sequence]
    internal class RunProcessRequest : ValueRecord<RunProcessRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "RunProcessRequest".
        /// </summary>
        public RunProcessRequest() : base()
        {
            // Every one of the six fields is created here, because Write calls Write on each of
            // them without checking for null.
            this.mHeader = new UInt32Value();
            this.mProgram = new UnicodeStringValue();
            this.mArguments = new UnicodeStringValue();
            this.mWorkingDirectory = new UnicodeStringValue();
            this.mEnvironment = new DeviceStatusRecord();
            this.mOptions = new DeviceStatusRecord();
        }
        
        /// <summary>
        /// Initializes a new instance of the "RunProcessRequest".
        /// </summary>
        /// <param name="header"> The header value{UInt32Value}. </param>
        /// <param name="program"> The program to run{UnicodeStringValue}. </param>
        /// <param name="arguments"> The arguments of the program{UnicodeStringValue}. </param>
        /// <param name="workingDirectory"> The working directory{UnicodeStringValue}. </param>
        /// <param name="environment"> The environment record{DeviceStatusRecord}. </param>
        /// <param name="options"> The options record{DeviceStatusRecord}. </param>
        public RunProcessRequest(UInt32Value header, UnicodeStringValue program, UnicodeStringValue arguments, UnicodeStringValue workingDirectory, DeviceStatusRecord environment, DeviceStatusRecord options)
        {
            // The arguments are stored as given; a null argument fails later inside Write.
            this.mHeader = header;
            this.mProgram = program;
            this.mArguments = arguments;
            this.mWorkingDirectory = workingDirectory;
            this.mEnvironment = environment;
            this.mOptions = options;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the header value.
        /// </summary>
        public UInt32Value Header
        {
            get
            {
                return this.mHeader;
            }
            set
            {
                this.mHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the program to run.
        /// </summary>
        public UnicodeStringValue Program
        {
            get
            {
                return this.mProgram;
            }
            set
            {
                this.mProgram = value;
            }
        }

        /// <summary>
        /// Gets or sets the arguments of the program.
        /// </summary>
        public UnicodeStringValue Arguments
        {
            get
            {
                return this.mArguments;
            }
            set
            {
                this.mArguments = value;
            }
        }

        /// <summary>
        /// Gets or sets the working directory.
        /// </summary>
        public UnicodeStringValue WorkingDirectory
        {
            get
            {
                return this.mWorkingDirectory;
            }
            set
            {
                this.mWorkingDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the environment record.
        /// </summary>
        public DeviceStatusRecord Environment
        {
            get
            {
                return this.mEnvironment;
            }
            set
            {
                this.mEnvironment = value;
            }
        }

        /// <summary>
        /// Gets or sets the options record.
        /// </summary>
        public DeviceStatusRecord Options
        {
            get
            {
                return this.mOptions;
            }
            set
            {
                this.mOptions = value;
            }
        }
        #endregion Public Properties 

        #region Public Methods 

        /// <summary>
        /// Write this message to stream.
        /// </summary>
        /// <param name="writer"> binary writer to write this message into. </param>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The wire order is fixed as header, program, arguments, working directory,
            // environment, options, and Read has to mirror it exactly.
            try
            {
                // mHeader
                this.mHeader.Write(writer);

                // mProgram
                this.mProgram.Write(writer);

                // mArguments
                this.mArguments.Write(writer);

                // mWorkingDirectory
                this.mWorkingDirectory.Write(writer);

                // mEnvironment
                this.mEnvironment.Write(writer);

                // mOptions
                this.mOptions.Write(writer);
            }
            catch (System.Exception)
            {
                // A failed write leaves part of the message in the writer.
                throw;
            }
        }

        /// <summary>
        /// Read message from stream.
        /// </summary>
        /// <param name="reader"> binary reader to populate this message. </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // Fields are read in the same order as Write; messageLength is not used to check that
            // the stream ends after the options record.
            try
            {
                // mHeader
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mHeader);
                
                // mProgram
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.mProgram);
                
                // mArguments
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.mArguments);
                
                // mWorkingDirectory
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.mWorkingDirectory);
                
                // mEnvironment
                TypeCodes.ReadInstance<DeviceStatusRecord>(reader, out this.mEnvironment);
                
                // mOptions
                TypeCodes.ReadInstance<DeviceStatusRecord>(reader, out this.mOptions);

                // Loaded is set only after all six fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted while some fields may already be replaced; the
                // exception is then rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte RunCode = 19;
        
        #endregion Public Fields

        #region Protected Properties

        /// <summary>
        /// Gets a value indicating whether this is the default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the command identifier value for this message.
        /// </summary>
        public override byte Port
        {
            get
            {
                // Code 19 pairs this request with RunProcessResponse.
                return RunCode;
            }
        }

        /// <summary>
        /// Gets the name of this message.
        /// </summary>
        public override String Label
        {
            get
            {
                return "RunProcess";
            }
        }

        /// <summary>
        /// Gets the level of this message.
        /// </summary>
        public override byte Level
        {
            get
            {
                return 254;
            }
        }

        /// <summary>
        /// Gets the category descriptor.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)3;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// The header value.
        /// </summary>
        private UInt32Value mHeader;

        /// <summary>
        /// The program to run.
        /// </summary>
        private UnicodeStringValue mProgram;

        /// <summary>
        /// The arguments of the program.
        /// </summary>
        private UnicodeStringValue mArguments;

        /// <summary>
        /// The working directory.
        /// </summary>
        private UnicodeStringValue mWorkingDirectory;

        /// <summary>
        /// The environment record.
        /// </summary>
        private DeviceStatusRecord mEnvironment;

        /// <summary>
        /// The options record.
        /// </summary>
        private DeviceStatusRecord mOptions;
        #endregion Private Fields
    }
}
