namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether L2C signals are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackL2C : ISatelliteMaskParameter
    {
        bool TrackL2C { get; set; }
    }
}
