using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Transfer object to communicate the WiFi SSID
    /// </summary>
    public class WifiParameterSSID : IWifiParameterSSID
    {
        #region Fields

        /// <summary>
        /// Set or retrieve the network SSID
        /// </summary>
        private string ssid;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default ctor
        /// </summary>
        public WifiParameterSSID(string ssid)
        {
            // The value is kept as given; null or empty is accepted.
            SSID = ssid;
        }

        #endregion Constructor

        #region IWifiParameterSSID implementation

        /// <inheritdoc />
        public WifiParameterType Type => WifiParameterType.SSID;

        /// <inheritdoc />
        public string SSID { get { return ssid; } set { ssid = value; } }

        #endregion IWifiParameterSSID implementation
    }
}
