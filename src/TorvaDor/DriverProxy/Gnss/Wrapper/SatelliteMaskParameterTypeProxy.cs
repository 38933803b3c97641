namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SatelliteMaskParameterTypeProxy
    {
        MinElevation,
        TrackGPS,
        TrackGLONASS,
        TrackGalileo,
        TrackBeiDou,
        TrackQZSS,
        TrackL2C,
        TrackL5,
        TrackSBAS,
        TrackIRNSS
    }
}
