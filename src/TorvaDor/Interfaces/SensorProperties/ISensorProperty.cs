namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// A property of the sensor.
    /// </summary>
    public interface ISensorProperty
    {
        SensorPropertyType SensorPropertyType { get; }
    }
}
