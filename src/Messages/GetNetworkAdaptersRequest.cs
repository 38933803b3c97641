using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Returns the available network adapters and their associated information.
    /// </summary>
    [Sequence]
    internal class GetNetworkAdaptersRequest : ValueRecord<GetNetworkAdaptersRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetNetworkAdaptersRequest".
        /// </summary>
        public GetNetworkAdaptersRequest() : base()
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
            // The request has no body, so reading consumes no bytes and only marks the message
            // Loaded.
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Kept for consistency with the other messages; the try block does nothing that
                // reads the stream.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte GetAdaptersCode = 17;
        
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
                // Code 17 pairs this request with GetNetworkAdaptersResponse.
                return GetAdaptersCode;
            }
        }

        /// <summary>
        /// Gets the name of this message.
        /// </summary>
        public override String Label
        {
            get
            {
                return "GetNetworkAdapters";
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
                // Descriptor 0 is shared with the test action, bus status and adapter messages.
                return (UInt16Value)0;
            }
        }
        #endregion Protected Properties
    }
}
