namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Which height RTCM datum parameters refer to.
    /// </summary>
    public enum RtcmHeightIndicationType
    {

    }
}
