namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The firmware version of the sensor.
    /// </summary>
    public interface ISensorFirmwareProperty : ISensorProperty<string>
    {
    }
}
