namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Interfaces.Bridge;

    /// <summary>
    /// Represents the bridge devices version.
    /// </summary>
    public class BridgeVersionProperty : IBridgeVersionProperty
    {
        /// <summary>
        /// The device version.
        /// </summary>
        private string bridgeVersionValue;

        /// <summary>
        /// Gets or sets the version value.
        /// </summary>
        /// <value>
        /// The version value.
        /// </value>
        public string Value
        {
            // Null until set; callers should expect null before the version has been read.
            get { return this.bridgeVersionValue; }
            // Stored as given, with no format check.
            set { this.bridgeVersionValue = value; }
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
                return BridgePropertyType.Version;
            }
        }
    }
}
