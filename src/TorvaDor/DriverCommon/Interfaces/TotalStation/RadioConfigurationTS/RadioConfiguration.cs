using System;

using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Base class of the radio configuration (Model defining an instance with the configuration data applied to a Total Station radio)
    /// </summary>
    public class RadioConfiguration : IRadioConfigurationTS
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RadioConfigurationTS class.
        /// </summary>
        /// <param name="mode">Defines the mode of the radio modem.</param>
        public RadioConfiguration(RadioMode mode, int channelMin, int channelMax,
            int networkMin, int networkMax, int channel, int networkId)
        {
            // Range limits are stored here without checks; nothing enforces that the minimum is at
            // most the maximum.
            Mode = mode;

            ChannelMaximum = channelMax;

            ChannelMinimum = channelMin;

            NetworkIdMinimum = networkMin;

            NetworkIdMaximum = networkMax;

            // Assigned to the backing field directly, bypassing the Channel range check, so the
            // initial value can lie outside the channel limits.
            this._channel = channel;

            // Also bypasses the NetworkId range check for the same reason; only later assignments
            // through the property are validated.
            _networkId = networkId;
        }
        #endregion

        #region Ssi properties
        /// <summary>
        /// Stores the mode type.
        /// </summary>
        private RadioMode _mode;

        /// <summary>
        /// Gets the mode how the radio unit is working (base/rover).
        /// </summary>
        public RadioMode Mode
        {
            get { return _mode; }
            private set { _mode = value; }
        }

        /// <summary>
        /// Stores the channel minimum value.
        /// </summary>
        private int _channelMinimum;

        /// <summary>
        /// Gets the minimum channel to which the radio can be set.
        /// </summary>
        public int ChannelMinimum
        {
            get { return _channelMinimum; }
            private set { _channelMinimum = value; }
        }

        /// <summary>
        /// Stores the channel maximum value.
        /// </summary>
        private int _channelMaximum;

        /// <summary>
        /// Gets the maximum channel to which the radio can be set.
        /// </summary>
        public int ChannelMaximum
        {
            get { return _channelMaximum; }
            private set { _channelMaximum = value; }
        }

        /// <summary>
        /// Stores the network Id minimum value.
        /// </summary>
        private int _networkIdMinimum;

        /// <summary>
        /// Gets the minimum Id for a network the radio can be set to.
        /// </summary>
        public int NetworkIdMinimum
        {
            get { return _networkIdMinimum; }
            private set { _networkIdMinimum = value; }
        }

        /// <summary>
        /// Stores the network Id maximum value.
        /// </summary>
        private int _networkIdMaximum;

        /// <summary>
        /// Gets the maximum Id for a network the radio can be set to.
        /// </summary>
        public int NetworkIdMaximum
        {
            get { return _networkIdMaximum; }
            private set { _networkIdMaximum = value; }
        }

        private int _channel;

        /// <summary>
        /// Gets or Sets the network channel the radio will operate on.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// If not between the ChannelMinimum and ChannelMaximum value. 
        /// </exception>
        public virtual int Channel
        {
            get
            {
                return this._channel;
            }
            set
            {
                // The bounds are inclusive: with limits 1 and 10, both 1 and 10 are accepted and 0
                // or 11 throws.
                if (value < this.ChannelMinimum)
                {
                    throw new ArgumentOutOfRangeException("value",
                    string.Format("Channel must be between {0} and {1}; observed: {2}", ChannelMinimum, ChannelMaximum, value));
                }
                // If ChannelMinimum is greater than ChannelMaximum, every value fails one of these
                // two checks.
                if (value > this.ChannelMaximum)
                {
                    throw new ArgumentOutOfRangeException("value",
                    string.Format("Channel must be between {0} and {1}; observed: {2}", ChannelMinimum, ChannelMaximum, value));
                }
                // Reached only for values within both bounds; a rejected value leaves the previous
                // channel unchanged.
                this._channel = value;
            }
        }

        /// <summary>
        /// Stores the network Id.
        /// </summary>
        private int _networkId;
        /// <summary>
        /// Gets or Sets the network the radio will operate on.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// If not between the NetworkIdMinimum and NetworkIdMaximum value. 
        /// </exception>
        public virtual int NetworkId
        {
            get
            {
                return _networkId;
            }
            set
            {
                // Inclusive bounds, as for Channel; unlike the channel message, this one omits the
                // rejected value.
                if (value < NetworkIdMinimum)
                {
                    throw new ArgumentOutOfRangeException("value",
                    string.Format("NetworkId must be between {0} and {1}.", NetworkIdMinimum, NetworkIdMaximum));
                }
                if (value > NetworkIdMaximum)
                {
                    throw new ArgumentOutOfRangeException("value",
                    string.Format("NetworkId must be between {0} and {1}.", NetworkIdMinimum, NetworkIdMaximum));
                }
                // Reached only after both checks pass, so a failed assignment keeps the old
                // network id.
                _networkId = value;
            }
        }
        #endregion
    }
}
