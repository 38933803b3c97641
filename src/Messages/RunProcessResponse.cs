using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Runs a named process
    /// </summary>
    [Mapping]
    internal class RunProcessResponse : ReadableValue<RunProcessResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "RunProcessResponse".
        /// </summary>
        public RunProcessResponse() : base()
        {
            // The header starts as a fresh value so that Write works on a default instance.
            this.mHeader = new UInt32Value();
        }

        /// <summary>
        /// Initializes a new instance of the "RunProcessResponse".
        /// </summary>
        /// <param name="header"> The returned header value. </param>
        public RunProcessResponse(UInt32Value header)
        {
            // The value is stored as given.
            this.mHeader = header;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the returned header value.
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
        #endregion Public Properties 

        #region Public Methods 

        /// <summary>
        /// Write this message to stream.
        /// </summary>
        /// <param name="writer"> binary writer to write this message into. </param>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The body is the single header value.
            try
            {
                // mHeader
                this.mHeader.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read message from stream.
        /// </summary>
        /// <param name="reader"> binary reader to populate this message </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // Reads only the header; messageLength is not used.
            try
            {
                // mHeader
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mHeader);
                // Loaded is set after the header has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted and the exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte ResponseCode = 19;
        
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
                // Code 19 matches RunProcessRequest.RunCode.
                return ResponseCode;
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
        /// The returned header value.
        /// </summary>
        private UInt32Value mHeader;
        #endregion Private Fields
    }
}
