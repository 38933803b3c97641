namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// Whether a firmware update is recommended for the sensor.
    /// </summary>
    public interface IFirmwareUpdateRecommendedProperty : ISensorProperty<bool>
    {
    }
}
