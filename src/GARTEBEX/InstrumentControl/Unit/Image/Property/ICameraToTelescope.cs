/*
 * Position and rotation relating the camera to the telescope.
 */
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    public interface ICameraToTelescope
    {
        Point3 Position { get; }
        Point3 Rotation { get; }
    }
}
