namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether GPS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGPS : ISatelliteMaskParameter
    {
        bool TrackGPS { get; set; }
    }
}
