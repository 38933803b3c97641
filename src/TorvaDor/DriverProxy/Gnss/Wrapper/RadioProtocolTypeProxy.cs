namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RadioProtocolTypeProxy
    {
        RadioProtocolType_PacificCrest,
        RadioProtocolType_Satel,
        RadioProtocolType_TransparentFST,
        RadioProtocolType_TrimMark2,
        RadioProtocolType_TrimMark3,
        RadioProtocolType_TT450S_HW,
        RadioProtocolType_TrimTalk450S
    }
}
