namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Interfaces.Bridge;
    using TorvaDor.Interfaces.Power;

    /// <summary>
    /// Represents the bridge devices power source property.
    /// </summary>
    public class BridgePowerSourceProperty : IBridgePowerSourceProperty
    {
        /// <summary>
        /// The power source value of the bridge device.
        /// </summary>
        private PowerSourceType powerSourceValue;

        /// <summary>
        /// Gets or sets the power source value.
        /// </summary>
        /// <value>
        /// The power source value.
        /// </value>
        public PowerSourceType Value
        {
            // Defaults to the PowerSourceType member with value zero until set.
            get { return this.powerSourceValue; }
            // Stored as given; any enum value, including undefined ones, is accepted.
            set { this.powerSourceValue = value; }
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
                return BridgePropertyType.PowerSource;
            }
        }
    }
}
