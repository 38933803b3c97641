namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The network name.
    /// </summary>
    public interface IWifiParameterSSID : IWifiParameter
    {
        string SSID { get; set; }
    }
}
