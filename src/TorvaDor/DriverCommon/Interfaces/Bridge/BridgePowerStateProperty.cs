namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Interfaces.Bridge;
    using TorvaDor.Interfaces.Power;

    /// <summary>
    /// Represents the bridge devices power state.
    /// </summary>
    public class BridgePowerStateProperty : IBridgePowerStateProperty
    {
        /// <summary>
        /// The power state value of the bridge device.
        /// </summary>
        private BatteryState powerStateValue;

        /// <summary>
        /// Gets or sets the power state value.
        /// </summary>
        /// <value>
        /// The power state value.
        /// </value>
        public BatteryState Value
        {
            // Defaults to the BatteryState member with value zero until set.
            get { return this.powerStateValue; }
            // Stored as given; any enum value, including undefined ones, is accepted.
            set { this.powerStateValue = value; }
        }

        /// <summary>
        /// Gets the bridge property type.
        /// </summary>
        /// <value>
        /// The bridge property type.
        /// </value>
        public BridgePropertyType BridgePropertyType
        {
            get
            {
                // Fixed tag that lets callers identify this property when it is held as the
                // general bridge interface.
                return BridgePropertyType.PowerState;
            }
        }
    }
}
