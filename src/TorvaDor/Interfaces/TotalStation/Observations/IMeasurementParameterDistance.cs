namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Expected slope distance and its tolerance.
    /// </summary>
    public interface IMeasurementParameterDistance : IMeasurementParameter
    {
        double SlopeDistance { get; set; }
        double Tolerance { get; set; }
    }
}
