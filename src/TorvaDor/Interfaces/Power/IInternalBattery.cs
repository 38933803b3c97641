namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// A battery inside the sensor.
    /// </summary>
    public interface IInternalBattery : IBattery
    {
    }
}
