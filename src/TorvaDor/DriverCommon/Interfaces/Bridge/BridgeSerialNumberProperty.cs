namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Interfaces.Bridge;

    /// <summary>
    /// Represents the bridge devices serial number property.
    /// </summary>
    public class BridgeSerialNumberProperty : IBridgeSerialNumberProperty
    {
        /// <summary>
        /// The bridge device serial number.
        /// </summary>
        private string bridgeSerialNumberValue;

        /// <summary>
        /// Gets or sets the serial number value.
        /// </summary>
        /// <value>
        /// The serial number value.
        /// </value>
        public string Value
        {
            // Null until set; callers should expect null before the serial number has been read.
            get { return this.bridgeSerialNumberValue; }
            // Stored as given, with no format or length check.
            set { this.bridgeSerialNumberValue = value; }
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
                return BridgePropertyType.SerialNumber;
            }
        }
    }
}
