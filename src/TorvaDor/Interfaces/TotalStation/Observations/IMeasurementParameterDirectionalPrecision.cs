namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Standard deviation the directional measurement has to reach, within its limits.
    /// </summary>
    public interface IMeasurementParameterDirectionalPrecision : IMeasurementParameter
    {
        double StandardDeviation { get; set; }
        double StandardDeviationMinLimit { get; }
        double StandardDeviationMaxLimit { get; }
    }
}
