namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The lowest elevation, in degrees, at which satellites are used.
    /// </summary>
    public interface ISatelliteMaskParameterMinElevation : ISatelliteMaskParameter
    {
        double MinElevation { get; set; }
        double MinElevationMinimum { get; }
        double MinElevationMaximum { get; }
    }
}
