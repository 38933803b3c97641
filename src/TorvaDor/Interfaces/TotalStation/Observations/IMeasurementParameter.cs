namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// A parameter of a measurement; at most one per type goes into MeasurementSettings.
    /// </summary>
    public interface IMeasurementParameter
    {
        MeasurementParameterType Type { get; }
    }
}
