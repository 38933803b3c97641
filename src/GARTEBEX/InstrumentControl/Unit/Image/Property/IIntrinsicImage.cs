/*
 * Source image width and height plus a column and a row, all as whole pixel counts.
 */
namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    public interface IIntrinsicImage
    {
        int SourceWidthInPixel { get; }
        int SourceHeightInPixel { get; }
        int SourceColumnInPixel { get; }
        int SourceRowInPixel { get; }
    }
}
