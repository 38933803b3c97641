namespace TorvaDor
{
    /// <summary>
    /// A driver for one family of sensors, created by the driver host with the application licence.
    /// </summary>
    public interface IDriver
    {
        IDriverInformation Information { get; }

        ISensor CreateSensor();
    }
}
