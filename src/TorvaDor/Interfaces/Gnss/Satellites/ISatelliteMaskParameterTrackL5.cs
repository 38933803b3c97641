namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether L5 signals are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackL5 : ISatelliteMaskParameter
    {
        bool TrackL5 { get; set; }
    }
}
