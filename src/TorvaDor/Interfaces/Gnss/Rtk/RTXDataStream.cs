namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// RTX correction streams.
    /// </summary>
    public enum RTXDataStream
    {
        QZSS,
        MSS,
        PPP,
        Atlas,
        RTXAUTO,
        RTXEU,
        RTXIP,
        RTXNA
    }
}
