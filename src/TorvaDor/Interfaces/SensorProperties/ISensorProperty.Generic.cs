namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// A property of the sensor with its value.
    /// </summary>
    public interface ISensorProperty<TValue> : ISensorProperty
    {
        TValue Value { get; }
    }
}
