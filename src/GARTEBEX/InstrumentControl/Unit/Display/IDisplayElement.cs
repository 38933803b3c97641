/*
 * Common shape of anything drawn on a display: a settable position.
 */
using GARTEBEX.InstrumentControl.Unit.Light;
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public interface IDisplayElement
    {
        Point2 Position { get; set; }
    }
}
