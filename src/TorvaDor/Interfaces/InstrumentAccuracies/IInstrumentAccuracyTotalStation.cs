namespace TorvaDor.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// Accuracy of a total station: angles in radians, EDM as constant plus scale factor.
    /// </summary>
    public interface IInstrumentAccuracyTotalStation : IInstrumentAccuracy
    {
        double HorizontalAngleAccuracy { get; }

        double VerticalAngleAccuracy { get; }

        double EDMAccuracyAdditionConstant { get; }

        double EDMAccuracyScaleFactor { get; }
    }
}
