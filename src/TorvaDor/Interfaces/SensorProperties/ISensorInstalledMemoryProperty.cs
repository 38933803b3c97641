namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The memory installed in the sensor.
    /// </summary>
    public interface ISensorInstalledMemoryProperty : ISensorProperty<long>
    {
    }
}
