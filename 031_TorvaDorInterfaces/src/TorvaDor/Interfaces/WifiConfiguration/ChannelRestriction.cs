namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Restrictions a WLAN channel can be subject to.
    /// </summary>
    public enum ChannelRestriction
    {

    }
}
