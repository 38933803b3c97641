namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Standard deviation the distance measurement has to reach, within its limits.
    /// </summary>
    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        double StandardDeviation { get; set; }
        double StandardDeviationMinLimit { get; }
        double StandardDeviationMaxLimit { get; }
    }
}
