using System.Collections.Generic;

namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A set of WLAN parameters.
    /// </summary>
    public class WifiSettings
    {
        /// <summary>
        /// Initializes a new instance of the WifiSettings class with no parameters.
        /// </summary>
        public WifiSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the WifiSettings class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public WifiSettings(IEnumerable<IWifiParameter> parameters)
        {
            Parameters = new List<IWifiParameter>(parameters);
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public IList<IWifiParameter> Parameters { get; } = new List<IWifiParameter>();
    }
}
