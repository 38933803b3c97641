/*
 * One scanned point as X, Y and Z coordinates.
 */
namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    public interface IScanPoint
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
