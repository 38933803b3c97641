using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Returns the status of the OWire Bus at scan time.
    /// </summary>
    [Sequence]
    internal class GetOwireBusStatusAtScanRequest : ValueRecord<GetOwireBusStatusAtScanRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetOwireBusStatusAtScanRequest".
        /// </summary>
        public GetOwireBusStatusAtScanRequest() : base()
        {
        }
        #endregion Public Constructors 

        #region Public Methods 

        /// <summary>
        /// Write this message to stream.
        /// </summary>
        /// <param name="writer"> binary writer to write this message into. </param>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Read message from stream.
        /// </summary>
        /// <param name="reader"> binary reader to populate this message. </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // The request has no body; reading only marks the message Loaded.
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Kept for consistency with the other messages; there is no read in the try block.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte OwireStatusCode = 20;
        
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
                // Code 20 pairs this request with GetOwireBusStatusAtScanResponse.
                return OwireStatusCode;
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
    }
}
