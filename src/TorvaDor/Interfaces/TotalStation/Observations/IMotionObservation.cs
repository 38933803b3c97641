namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Motion observed by the internal motion sensor.
    /// </summary>
    public interface IMotionObservation : IObservation
    {
        double Orientation { get; }
        double X { get; }
        double Y { get; }
        double Z { get; }
        double Confidence { get; }
    }
}
