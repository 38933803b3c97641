/*
 * A ground frame described by a single settable vertical angle.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface IGroundFrame : IFrame
    {
        Angle VerticalAngle { get; set; }
    }
}
