namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Restrictions a WLAN channel is subject to.
    /// </summary>
    public class ChannelRestriction
    {
        public Channel Channel { get; set; }

        public bool IndoorOnly { get; set; }

        public bool Dfs60Required { get; set; }

        public bool Dfs600Required { get; set; }

        public int Frequency { get; set; }
    }
}
