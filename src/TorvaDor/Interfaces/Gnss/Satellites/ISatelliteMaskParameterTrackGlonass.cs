namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether Glonass satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGlonass : ISatelliteMaskParameter
    {
        bool TrackGlonass { get; set; }
    }
}
