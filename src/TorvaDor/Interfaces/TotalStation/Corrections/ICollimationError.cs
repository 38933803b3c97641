using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Collimation error as horizontal and vertical angle.
    /// </summary>
    public interface ICollimationError : IInstrumentError
    {
        double HorizontalAngle { get; }
        double VerticalAngle { get; }
    }
}
