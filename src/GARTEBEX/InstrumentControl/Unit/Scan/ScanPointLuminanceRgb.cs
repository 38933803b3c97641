/*
 * Immutable scan point with luminance and an RGB colour.
 */
namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    public class ScanPointLuminanceRgb : ScanPointLuminance
    {
        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }

        public ScanPointLuminanceRgb(double x, double y, double z, float luminance, byte[] rgb) : base(x, y, z, luminance)
        {
            // rgb needs at least three bytes, read as red, green and blue from indices 0, 1 and 2;
            // a shorter array throws IndexOutOfRangeException.
            Red = rgb[0];
            Green = rgb[1];
            Blue = rgb[2];
        }
    }
}
