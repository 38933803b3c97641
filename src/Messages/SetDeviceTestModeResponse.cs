using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Sets the device test mode.
    /// </summary>
    [Mapping]
    internal class SetDeviceTestModeResponse : ReadableValue<SetDeviceTestModeResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "SetDeviceTestModeResponse".
        /// </summary>
        public SetDeviceTestModeResponse() : base()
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
        /// <param name="reader"> binary reader to populate this message </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // The response has no body, so reading only records that the message arrived, and the
            // reader is left untouched.
            try
            {
                // Kind is set to Loaded without consuming any bytes from the reader.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is set for consistency with the other messages, although the try block
                // contains no call that can fail apart from the assignment.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte ResponseCode = 13;
        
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
                // The code 13 matches SetDeviceTestModeRequest.TestModeCode, which pairs this
                // reply with its request.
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
                return "SetDeviceTestMode";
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
                return (UInt16Value)2;
            }
        }
        #endregion Protected Properties
    }
}
