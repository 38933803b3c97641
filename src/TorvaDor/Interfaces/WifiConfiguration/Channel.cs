namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// WLAN channels (2.4 GHz and 5 GHz), or automatic selection. ChannelHelper maps the channel numbers, which it reads from the names.
    /// </summary>
    public enum Channel
    {
        Automatic,
        Automatic24GHzOnly,
        Automatic5GHzOnly,
        Channel1,
        Channel2,
        Channel3,
        Channel4,
        Channel5,
        Channel6,
        Channel7,
        Channel8,
        Channel9,
        Channel10,
        Channel11,
        Channel36,
        Channel40,
        Channel44,
        Channel48,
        Channel52,
        Channel56,
        Channel60,
        Channel64,
        Channel100,
        Channel104,
        Channel108,
        Channel112,
        Channel116,
        Channel120,
        Channel124,
        Channel128,
        Channel132,
        Channel136,
        Channel140,
        Channel149,
        Channel153,
        Channel157,
        Channel161,
        Channel165
    }
}
