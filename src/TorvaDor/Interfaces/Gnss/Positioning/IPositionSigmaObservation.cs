namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Standard deviations and error ellipse of the position.
    /// </summary>
    public interface IPositionSigmaObservation : IObservation
    {
        double SigmaNorth { get; }
        double SigmaEast { get; }
        double SigmaHeight { get; }
        double CovarianceNE { get; }
        double SemiMajorAxis { get; }
        double SemiMinorAxis { get; }
        double Orientation { get; }
    }
}
