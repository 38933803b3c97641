using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Sets the device test mode.
    /// </summary>
    [Sequence]
    internal class SetDeviceTestModeRequest : ValueRecord<SetDeviceTestModeRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "SetDeviceTestModeRequest".
        /// </summary>
        public SetDeviceTestModeRequest() : base()
        {
            // The default constructor fills every field so that Write can run on a fresh instance
            // without meeting a null field.
            this.mMode = new UInt32Value();
            this.mSettings = new ByteValue();
            this.mFallback = new UInt32Value();
        }
        
        /// <summary>
        /// Initializes a new instance of the "SetDeviceTestModeRequest".
        /// </summary>
        /// <param name="mode"> The mode value{UInt32Value}. </param>
        /// <param name="settings"> The settings value{ByteValue}. </param>
        /// <param name="fallback"> The fallback value{UInt32Value}. </param>
        public SetDeviceTestModeRequest(UInt32Value mode, ByteValue settings, UInt32Value fallback)
        {
            // These arguments are stored as given, with no null check; a null here only shows up
            // later as an exception inside Write.
            this.mMode = mode;
            this.mSettings = settings;
            this.mFallback = fallback;
        }

        #endregion Public Constructors 

        #region Public Properties 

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
        /// Gets or sets the fallback value.
        /// </summary>
        public UInt32Value Fallback
        {
            get
            {
                return this.mFallback;
            }
            set
            {
                this.mFallback = value;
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
            // Fields go out in the order mode, settings, fallback, and Read takes them back in
            // that same order; changing the order on one side alone shifts every field after it.
            try
            {
                // mMode
                this.mMode.Write(writer);

                // mSettings
                this.mSettings.Write(writer);

                // mFallback
                this.mFallback.Write(writer);
            }
            catch (System.Exception)
            {
                // The catch rethrows unchanged, so a failed write leaves part of the message
                // already in the writer and the caller must discard the stream.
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
            // Read goes field by field in the same order that Write uses; messageLength is not
            // consulted, so the field types alone decide how many bytes are consumed.
            try
            {
                // mMode
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mMode);
                
                // mSettings
                TypeCodes.ReadInstance<ByteValue>(reader, out this.mSettings);
                
                // mFallback
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mFallback);

                // Kind becomes Loaded only after all three fields have been read without an
                // exception.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On any failure Kind is marked Faulted before rethrowing, so callers can tell a
                // partly filled message from a complete one.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte TestModeCode = 13;
        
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
                // This request shares code 13 with SetDeviceTestModeResponse; the two are kept
                // apart by class, not by code.
                return TestModeCode;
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
                // Descriptor 2 is shared with the GetDeviceTestMode pair.
                return (UInt16Value)2;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// The mode value.
        /// </summary>
        private UInt32Value mMode;
        
        /// <summary>
        /// The settings value.
        /// </summary>
        private ByteValue mSettings;
        
        /// <summary>
        /// The fallback value.
        /// </summary>
        private UInt32Value mFallback;
        #endregion Private Fields
    }
}
