using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Sets the power state of a device.
    /// </summary>
    [Mapping]
    internal class SetDevicePowerStateResponse : ReadableValue<SetDevicePowerStateResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "SetDevicePowerStateResponse".
        /// </summary>
        public SetDevicePowerStateResponse() : base()
        {
            // The power state starts as None until Read fills it.
            this.mPowerState = PowerState.None;
        }

        /// <summary>
        /// Initializes a new instance of the "SetDevicePowerStateResponse".
        /// </summary>
        /// <param name="powerState"> The reported power state. </param>
        public SetDevicePowerStateResponse(PowerState powerState)
        {
            // The value is stored as given.
            this.mPowerState = powerState;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the reported power state.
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
            // The body holds only the power state enum.
            try
            {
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
        /// <param name="reader"> binary reader to populate this message </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // The whole body is one enum, read with the same helper that the request uses.
            try
            {
                // mPowerState
                this.mPowerState = (PowerState)SerializableObject.ReadEnum<PowerState>(reader);
                // Loaded is set after the enum has been read.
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
        public const byte ResponseCode = 15;
        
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
                // Code 15 matches SetDevicePowerStateRequest.PowerCode.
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
                return (UInt16Value)34;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// The reported power state.
        /// </summary>
        private PowerState mPowerState;
        #endregion Private Fields
    }
}
