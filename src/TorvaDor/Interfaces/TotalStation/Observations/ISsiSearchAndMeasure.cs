namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Measurement that searches the target first.
    /// </summary>
    public interface ISsiSearchAndMeasure : ISsiMeasurement
    {
    }
}
