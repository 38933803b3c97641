/*
 * Position and rotation relating the telescope to the instrument.
 */
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    public interface ITelescopeToInstrument
    {
        Point3 Position { get; }
        Point3 Rotation { get; }
    }
}
