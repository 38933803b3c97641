namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether QZSS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackQZSS : ISatelliteMaskParameter
    {
        bool TrackQZSS { get; set; }
    }
}
