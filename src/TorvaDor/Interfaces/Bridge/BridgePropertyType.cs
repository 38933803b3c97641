namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// Kind of bridge property; every kind is one shared instance.
    /// </summary>
    public class BridgePropertyType
    {
        public static readonly BridgePropertyType<IBridgeConnectedProperty> Connection = new BridgePropertyType<IBridgeConnectedProperty>("Connection");
        public static readonly BridgePropertyType<IBridgeConnectionTypeProperty> ConnectionType = new BridgePropertyType<IBridgeConnectionTypeProperty>("ConnectionType");
        public static readonly BridgePropertyType<IBridgeFirmwareProperty> Firmware = new BridgePropertyType<IBridgeFirmwareProperty>("Firmware");
        public static readonly BridgePropertyType<IBridgePowerLevelProperty> PowerLevel = new BridgePropertyType<IBridgePowerLevelProperty>("PowerLevel");
        public static readonly BridgePropertyType<IBridgePowerSourceProperty> PowerSource = new BridgePropertyType<IBridgePowerSourceProperty>("PowerSource");
        public static readonly BridgePropertyType<IBridgePowerStateProperty> PowerState = new BridgePropertyType<IBridgePowerStateProperty>("PowerState");
        public static readonly BridgePropertyType<IBridgeSerialNumberProperty> SerialNumber = new BridgePropertyType<IBridgeSerialNumberProperty>("SerialNumber");
        public static readonly BridgePropertyType<IBridgeVersionProperty> Version = new BridgePropertyType<IBridgeVersionProperty>("Version");

        /// <summary>
        /// Initializes a new instance of the BridgePropertyType class.
        /// </summary>
        /// <param name="name">The name of the property kind.</param>
        protected BridgePropertyType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
