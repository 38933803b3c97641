using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Returns the status of the OWire Bus at scan time.
    /// </summary>
    [Mapping]
    internal class GetOwireBusStatusAtScanResponse : ReadableValue<GetOwireBusStatusAtScanResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetOwireBusStatusAtScanResponse".
        /// </summary>
        public GetOwireBusStatusAtScanResponse() : base()
        {
            // The status starts as OwireStatus.None until Read fills it.
            this.mStatus = OwireStatus.None;
        }

        /// <summary>
        /// Initializes a new instance of the "GetOwireBusStatusAtScanResponse".
        /// </summary>
        /// <param name="status"> State of the bus when this command is run. </param>
        public GetOwireBusStatusAtScanResponse(OwireStatus status)
        {
            // The status is stored as given.
            this.mStatus = status;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// State of the bus when this command is run {OwireStatus}.
        /// </summary>
        public OwireStatus Status
        {
            get
            {
                return this.mStatus;
            }
            set
            {
                this.mStatus = value;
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
            // The body is a single enum value.
            try
            {
                // mStatus
                SerializableObject.WriteEnum<OwireStatus>(mStatus, writer);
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
            // Reads one enum value with the same helper used for writing it.
            try
            {
                // mStatus
                this.mStatus = (OwireStatus)SerializableObject.ReadEnum<OwireStatus>(reader);
                // Loaded is set after the status has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted before rethrowing.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte ResponseCode = 20;
        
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
                // Code 20 matches GetOwireBusStatusAtScanRequest.OwireStatusCode.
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
                return "GetOwireBusStatusAtScan";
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
                return (UInt16Value)0;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// State of the bus when this command is run {OwireStatus}.
        /// </summary>
        private OwireStatus mStatus;
        #endregion Private Fields
    }
}
