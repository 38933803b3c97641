namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The model of the sensor.
    /// </summary>
    public interface ISensorModelProperty : ISensorProperty<string>
    {
    }
}
