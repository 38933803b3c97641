namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SatelliteTypeProxy
    {
        GPS,
        GLONASS,
        SBAS,
        OMNISTAR,
        GALILEO,
        BEIDOU,
        QZSS,
        IRNSS
    }
}
