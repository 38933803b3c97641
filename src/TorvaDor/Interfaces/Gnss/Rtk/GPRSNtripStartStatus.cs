namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Progress of an NTRIP connection started over the receiver's modem.
    /// </summary>
    public enum GPRSNtripStartStatus
    {
        Prepare,
        CheckPPP,
        InitPPP,
        CheckPin,
        StartPPP,
        PPPRunning,
        InitNTRIP,
        StartNTRIP,
        WaitCorrectiondata,
        NTRIPRunning,
        GetSourceTable,
        GetSourceTableCount,
        StartRTXViaIP,
        RTXViaIPRunning,
        StartRTXViaSatellite,
        RTXViaSatelliteRunning
    }
}
