using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for Wifi connection.
    /// </summary>
    public class ConnectionParameterWifiSettings : ConnectionParameterIPSettings, IConnectionParameterWifiSettings
    {
        /// <inheritdoc /> 
        public override ConnectionParameterType Type => ConnectionParameterType.WifiSettings;
    }
}
