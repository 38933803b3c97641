/*
 * Camera intrinsic values in pixels: a distance, a column and a row.
 */
namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    public interface IIntrinsic
    {
        double DistanceInPixel { get; }
        double PointColumnInPixel { get; }
        double PointRowInPixel { get; }
    }
}
