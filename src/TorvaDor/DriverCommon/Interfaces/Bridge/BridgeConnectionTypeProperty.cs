namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
    using TorvaDor.Connection;
    using TorvaDor.Interfaces.Bridge;

    /// <summary>
	/// Represents the bridge devices connection type.
	/// </summary>
    public class BridgeConnectionTypeProperty : IBridgeConnectionTypeProperty
    {
        /// <summary>
        /// The connection type of the bridge device.
        /// </summary>
        private ConnectionType bridgeConnectionType;

        /// <summary>
        /// Gets or sets the connection type property value.
        /// </summary>
        /// <value>
        /// The connection type property value.
        /// </value>
        public ConnectionType Value
        {
            // Defaults to the ConnectionType member with value zero until set.
            get { return this.bridgeConnectionType; }
            // Stored as given; any enum value, including undefined ones, is accepted.
            set { this.bridgeConnectionType = value; }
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
                return BridgePropertyType.ConnectionType;
            }
        }
    }
}
