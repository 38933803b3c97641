namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angles at which to measure.
    /// </summary>
    public interface IMeasurementParameterAngle : IMeasurementParameter
    {
        SphericalAngles Angles { get; set; }
    }
}
