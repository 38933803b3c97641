using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The full circle down to a vertical angle.
    /// </summary>
    public interface IFrameDome : IFrame, IFrameVerticalLimits, IFrameBounds
    {
        double VerticalAngle { get; set; }
    }
}
