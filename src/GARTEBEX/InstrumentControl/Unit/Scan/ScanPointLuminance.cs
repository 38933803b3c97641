/*
 * Scan point that adds a luminance value to its X, Y and Z coordinates.
 */
namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    public class ScanPointLuminance : ScanPoint
    {
        public float Luminance { get; }

        public ScanPointLuminance(double x, double y, double z, float luminance) : base(x, y, z)
        {
            Luminance = luminance;
        }
    }
}
