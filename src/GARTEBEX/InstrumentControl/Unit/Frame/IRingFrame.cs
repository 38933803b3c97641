/*
 * A ring frame between an upper and a lower vertical angle, both settable.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface IRingFrame : IFrame
    {
        Angle UpperVerticalAngle { get; set; }
        Angle LowerVerticalAngle { get; set; }
    }
}
