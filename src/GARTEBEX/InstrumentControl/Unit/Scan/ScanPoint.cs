/*
 * Immutable point with X, Y and Z coordinates, which the luminance and colour point types build
 * on.
 */
namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    public class ScanPoint : IScanPoint
    {
        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public ScanPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
