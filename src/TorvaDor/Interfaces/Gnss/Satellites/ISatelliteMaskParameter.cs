namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// A parameter of the satellite mask.
    /// </summary>
    public interface ISatelliteMaskParameter
    {
        SatelliteMaskParameterType Type { get; }
    }
}
