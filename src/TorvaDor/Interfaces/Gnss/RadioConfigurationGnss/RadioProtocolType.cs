namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Radio protocols.
    /// </summary>
    public enum RadioProtocolType
    {
        Pacific_Crest,
        Satel,
        TransparentFST,
        TrimMark2,
        TrimMark3,
        TT450S_HW,
        TrimTalk450S
    }
}
