namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// Whether the sensor is licensed.
    /// </summary>
    public interface ISensorLicensedProperty : ISensorProperty<bool>
    {
    }
}
