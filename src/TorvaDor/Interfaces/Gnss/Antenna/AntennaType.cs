namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// Kinds of antennas.
    /// </summary>
    public enum AntennaType
    {
        Internal,
        External
    }
}
