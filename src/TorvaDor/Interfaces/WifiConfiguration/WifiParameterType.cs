namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Kind of WLAN parameter; every kind is one shared instance.
    /// </summary>
    public class WifiParameterType
    {
        public static readonly WifiParameterType<IWifiParameterSSID> SSID = new WifiParameterType<IWifiParameterSSID>("SSID");
        public static readonly WifiParameterType<IWifiParameterChannel> Channel = new WifiParameterType<IWifiParameterChannel>("Channel");
        public static readonly WifiParameterType<IWifiParameterEncryption> Encryption = new WifiParameterType<IWifiParameterEncryption>("Encryption");
        public static readonly WifiParameterType<IWifiParameterRestrictions> Restrictions = new WifiParameterType<IWifiParameterRestrictions>("Restrictions");

        /// <summary>
        /// Initializes a new instance of the WifiParameterType class.
        /// </summary>
        /// <param name="name">The name of the parameter kind.</param>
        protected WifiParameterType(string name)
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
