namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// The receiver's internal antenna.
    /// </summary>
    public interface IAntennaInternal : IAntenna
    {
    }
}
