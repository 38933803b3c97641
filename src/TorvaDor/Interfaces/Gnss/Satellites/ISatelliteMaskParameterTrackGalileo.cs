namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether Galileo satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGalileo : ISatelliteMaskParameter
    {
        bool TrackGalileo { get; set; }
    }
}
