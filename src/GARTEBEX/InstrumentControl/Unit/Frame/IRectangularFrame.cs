/*
 * A rectangular frame spanned from a start Angles value to an end Angles value, in either rotation
 * direction.
 */
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    public interface IRectangularFrame : IFrame
    {
        Angles StartAngle { get; set; }
        Angles EndAngle { get; set; }
        bool IsCounterClockwise { get; set; }
    }
}
