namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// How RTCM datum parameters are computed.
    /// </summary>
    public enum RtcmDatumCalculationType
    {

    }
}
