namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Kinds of satellite mask parameters.
    /// </summary>
    public enum SatelliteMaskParameterType
    {
        MinElevation,
        MaxSatellites,
        TrackGPS,
        TrackGlonass,
        TrackGalileo,
        TrackBeiDou,
        TrackQZSS,
        TrackSBAS,
        TrackIRNSS,
        TrackL2C,
        TrackL5,
        TrackGLONASS = TrackGlonass
    }
}
