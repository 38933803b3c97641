namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// An external antenna.
    /// </summary>
    public interface IAntennaExternal : IAntenna
    {
    }
}
