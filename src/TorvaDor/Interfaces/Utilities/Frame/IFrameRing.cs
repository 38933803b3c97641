using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The full circle between a start and a stop vertical angle.
    /// </summary>
    public interface IFrameRing : IFrame, IFrameVerticalLimits, IFrameBounds
    {
        double StartVerticalAngle { get; set; }

        double StopVerticalAngle { get; set; }
    }
}
