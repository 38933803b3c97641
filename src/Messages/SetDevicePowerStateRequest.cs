using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Sets the power state of a device.
    /// </summary>
    [Sequence]
    internal class SetDevicePowerStateRequest : ValueRecord<SetDevicePowerStateRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "SetDevicePowerStateRequest".
        /// </summary>
        public SetDevicePowerStateRequest() : base()
        {
            // Defaults to PowerState.None, so an untouched request sends None.
            this.mSettings = new ByteValue();
            this.mMode = new UInt32Value();
            this.mPowerState = PowerState.None;
        }
        
        /// <summary>
        /// Initializes a new instance of the "SetDevicePowerStateRequest".
        /// </summary>
        /// <param name="settings"> The settings value{ByteValue}. </param>
        /// <param name="mode"> The mode value{UInt32Value}. </param>
        /// <param name="powerState"> indicates the power state to be applied to the device{PowerState}. </param>
        public SetDevicePowerStateRequest(ByteValue settings, UInt32Value mode, PowerState powerState)
        {
            // The arguments are stored without any check; powerState can be any value of the enum
            // type, including ones that are not named.
            this.mSettings = settings;
            this.mMode = mode;
            this.mPowerState = powerState;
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

        /// <summary>
        /// indicates the power state to be applied to the device.
        /// </summary>
        public PowerState PowerState
        {
            get
            {
                return this.mPowerState;
            }
            set
            {
                this.mPowerState = value;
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
            // Order on the wire: settings, mode, then the power state enum.
            try
            {
                // mSettings
                this.mSettings.Write(writer);

                // mMode
                this.mMode.Write(writer);

                // mPowerState
                SerializableObject.WriteEnum<PowerState>(mPowerState, writer);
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
            // The enum is read last, matching its place in Write.
            try
            {
                // mSettings
                TypeCodes.ReadInstance<ByteValue>(reader, out this.mSettings);
                
                // mMode
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.mMode);

                // mPowerState
                this.mPowerState = (PowerState)SerializableObject.ReadEnum<PowerState>(reader);

                // Loaded is set only after all three fields have been read.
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
        public const byte PowerCode = 15;
        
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
                // Code 15 pairs this request with SetDevicePowerStateResponse.
                return PowerCode;
            }
        }

        /// <summary>
        /// Gets the name of this message.
        /// </summary>
        public override String Label
        {
            get
            {
                return "SetDevicePowerState";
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
                // Descriptor 34 is used only by the power state pair in this group.
                return (UInt16Value)34;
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

        /// <summary>
        /// indicates the power state to be applied to the device.
        /// </summary>
        private PowerState mPowerState;
        #endregion Private Fields
    }
}
