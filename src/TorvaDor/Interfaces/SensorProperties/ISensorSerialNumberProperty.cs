namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The serial number of the sensor.
    /// </summary>
    public interface ISensorSerialNumberProperty : ISensorProperty<string>
    {
    }
}
