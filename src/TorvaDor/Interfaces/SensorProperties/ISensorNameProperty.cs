namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The name of the sensor.
    /// </summary>
    public interface ISensorNameProperty : ISensorProperty<string>
    {
    }
}
