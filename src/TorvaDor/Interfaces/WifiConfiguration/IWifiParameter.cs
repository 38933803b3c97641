namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A WLAN parameter.
    /// </summary>
    public interface IWifiParameter
    {
        WifiParameterType Type { get; }
    }
}
