using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Gets the current test mode for the given device.
    /// </summary>
    [Sequence]
    internal class GetDeviceTestModeRequest : ValueRecord<GetDeviceTestModeRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetDeviceTestModeRequest".
        /// </summary>
        public GetDeviceTestModeRequest() : base()
        {
            // Both fields are created here so that a default instance writes a settings byte
            // followed by a mode value.
            this.mSettings = new ByteValue();
            this.mMode = new UInt32Value();
        }
        
        /// <summary>
        /// Initializes a new instance of the "GetDeviceTestModeRequest".
        /// </summary>
        /// <param name="settings"> The settings value{ByteValue}. </param>
        /// <param name="mode"> The mode value{UInt32Value}. </param>
        public GetDeviceTestModeRequest(ByteValue settings, UInt32Value mode)
        {
            // The arguments are stored without a null check.
            this.mSettings = settings;
            this.mMode = mode;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the settings value.
        /// </summary>
        public ByteValue Settings
        {
            get
            {
                return this.mSettings;
            }
            set
            {
                this.mSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode value.
        /// </summary>
        public UInt32Value Mode
        {
            get
            {
                return this.mMode;
            }
            set
            {
                this.mMode = value;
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
            // Settings is written before mode here, which is the reverse of
            // SetDeviceTestModeRequest; the read side keeps this same order.
            try
            {
                // mSettings
                this.mSettings.Write(writer);

                // mMode
                this.mMode.Write(writer);
            }
            catch (System.Exception)
            {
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
            // The read order must stay settings then mode, to mirror Write.
            try
            {
                // mSettings
                TypeCodes.ReadInstance<ByteValue>(reader, out this.mSettings);

                // mMode
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mMode);

                // Loaded is set only after both fields have been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted before the exception is passed on.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte GetTestModeCode = 14;
        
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
                // Code 14 pairs this request with GetDeviceTestModeResponse.
                return GetTestModeCode;
            }
        }

        /// <summary>
        /// Gets the name of this message.
        /// </summary>
        public override String Label
        {
            get
            {
                return "GetDeviceTestMode";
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

        #region Private Fields 

        /// <summary>
        /// The settings value.
        /// </summary>
        private ByteValue mSettings;

        /// <summary>
        /// The mode value.
        /// </summary>
        private UInt32Value mMode;
        #endregion Private Fields
    }
}
