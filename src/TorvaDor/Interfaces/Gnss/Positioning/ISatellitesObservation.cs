namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Number of satellites used.
    /// </summary>
    public interface ISatellitesObservation : IObservation
    {
        int NumberOfSatellites { get; }
    }
}
