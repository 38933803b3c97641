namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RTXDataStreamProxy
    {
        RTXDataStream_RTXAUTO,
        RTXDataStream_RTXIP,
        RTXDataStream_RTXEU,
        RTXDataStream_RTXNA
    }
}
