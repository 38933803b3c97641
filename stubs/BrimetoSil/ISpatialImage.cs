// Stand-in for the spatial image of the maker's spatial imaging library (Brimeto.Sil): a camera
// image that maps normalized pixels (0..1 on each axis) to angles and to points relative to the
// instrument, at a given focus distance.
namespace Brimeto.Sil.Interfaces
{
    public interface ISpatialImage
    {
        double HorizontalFieldOfViewInRadian();

        double VerticalFieldOfViewInRadian();

        void GetTelescopeBeam(out double col, out double row, double distance);

        void PointToPixel(double x, double y, double z, out double col, out double row);

        void PixelToPoint(double col, double row, double distance, out double x, out double y, out double z);

        void PixelToAngles(double col, double row, double distance, out double horizontalAngle, out double verticalAngle);
    }
}
