namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Whether BeiDou satellites are tracked.
    /// </summary>
    public interface ISatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameter
    {
        bool TrackBeiDou { get; set; }
    }
}
