namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Sources of correction data.
    /// </summary>
    public enum CorrectionDataSourceType
    {
        RadioBase,
        RadioRover,
        BluetoothBase,
        BluetoothRover,
        DirectIP,
        DirectIPBase,
        NTRIP,
        NTRIP_VRS_Position,
        GSMInternal,
        GSMExternal,
        ExternalRTK,
        PPPService,
        BrimetoHub,
        RtxViaIp,
        RtxViaSatellite,
        RTX_VIA_IP = RtxViaIp,
        RTX_VIA_SATELLITE = RtxViaSatellite
    }
}
