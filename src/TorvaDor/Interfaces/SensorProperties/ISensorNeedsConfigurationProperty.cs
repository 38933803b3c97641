namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// Whether the sensor must be configured before use.
    /// </summary>
    public interface ISensorNeedsConfigurationProperty : ISensorProperty<bool>
    {
    }
}
