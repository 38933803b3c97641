namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Accuracy of the observed angles.
    /// </summary>
    public interface IAngleAccuracyObservation : IObservation
    {
        double HorizontalAngleAccuracy { get; }
        double VerticalAngleAccuracy { get; }
    }
}
