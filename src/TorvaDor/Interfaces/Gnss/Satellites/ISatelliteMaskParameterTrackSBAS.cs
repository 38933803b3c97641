namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether SBAS satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackSBAS : ISatelliteMaskParameter
    {
        bool TrackSBAS { get; set; }
    }
}
