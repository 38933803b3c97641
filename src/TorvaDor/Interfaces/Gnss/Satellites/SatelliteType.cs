namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Satellite systems.
    /// </summary>
    public enum SatelliteType
    {
        Gps,
        Glonass,
        Galileo,
        Qzss,
        Beidou,
        Sbas,
        Omnistar,
        IRNSS,
        GPS = Gps,
        GLONASS = Glonass,
        GALILEO = Galileo,
        QZSS = Qzss,
        BEI_DOU = Beidou,
        SBAS = Sbas,
        OMNISTAR = Omnistar
    }
}
