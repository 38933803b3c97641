namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether IRNSS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackIRNSS : ISatelliteMaskParameter
    {
        bool TrackIRNSS { get; set; }
    }
}
