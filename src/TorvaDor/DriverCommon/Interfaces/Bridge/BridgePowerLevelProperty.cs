namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Interfaces.Bridge;

    /// <summary>
    /// Represents the bridge devices power level property.
    /// </summary>
    public class BridgePowerLevelProperty : IBridgePowerLevelProperty
    {
        /// <summary>
        /// The power level of the bridge device.
        /// </summary>
        private int powerLevel;

        /// <summary>
        /// Gets or sets the power level value.
        /// </summary>
        /// <value>
        /// The power level value.
        /// </value>
        public int Value
        {
            // Zero until set, which is indistinguishable from a reported level of zero.
            get { return this.powerLevel; }
            // No range check; negative or out-of-scale levels are stored unchanged.
            set { this.powerLevel = value; }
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
                return BridgePropertyType.PowerLevel;
            }
        }
    }
}
