namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Variance-covariance matrix of the position.
    /// </summary>
    public interface IVCVObservation : IObservation
    {
        double VCVxx { get; }
        double VCVxy { get; }
        double VCVxz { get; }
        double VCVyy { get; }
        double VCVyz { get; }
        double VCVzz { get; }
        double UnitVariance { get; }
    }
}
