namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Accuracy of the observed slope distance.
    /// </summary>
    public interface IDistanceAccuracyObservation : IObservation
    {
        double SlopeDistanceAccuracy { get; }
    }
}
