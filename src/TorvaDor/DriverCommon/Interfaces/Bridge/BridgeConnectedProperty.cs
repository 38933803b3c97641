namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
	using TorvaDor.Interfaces.Bridge;
	
	/// <summary>
	/// Represents the bridge devices connected property.
	/// </summary>
    public class BridgeConnectedProperty : IBridgeConnectedProperty
    {
        /// <summary>
        /// The boolean value indicating whether the bridge device is connected or not.
        /// </summary>
        private bool connectedValue;

        /// <summary>
        /// Gets or sets the bridge connected value.
        /// </summary>
        /// <value>
        /// The bridge connection value.
        /// </value>
        public bool Value
        {
			// Defaults to false until set, so a new instance reports the bridge as not connected.
			get { return this.connectedValue; }
			// No validation or change notification; the caller owns keeping this in step with the
			// device.
			set { this.connectedValue = value; }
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
                return BridgePropertyType.Connection;
            }
        }
    }
}
