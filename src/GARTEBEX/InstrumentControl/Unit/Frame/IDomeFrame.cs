/*
 * A dome frame described by a single settable vertical angle.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface IDomeFrame : IFrame
    {
        Angle VerticalAngle { get; set; }
    }
}
