namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
	using TorvaDor.Interfaces.Bridge;
	
	/// <summary>
	/// Represents the bridge devices firmware property.
	/// </summary>
    public class BridgeFirmwareProperty : IBridgeFirmwareProperty
    {
        /// <summary>
        /// The firmware revision.
        /// </summary>
        private string bridgeFirmwareRevision;

        /// <summary>
        /// Gets or sets the firmware revision.
        /// </summary>
        /// <value>
        /// The firmware revision.
        /// </value>
        public string Value
        {
			// Null until set; callers should expect null before the firmware has been read.
			get { return this.bridgeFirmwareRevision; }
			// Stored as given, with no format check on the revision text.
			set { this.bridgeFirmwareRevision = value; }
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
                return BridgePropertyType.Firmware;
            }
        }
    }
}
