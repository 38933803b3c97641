/*
 * An image as a stream together with its size.
 */
using GARTEBEX.Model.Geometry;
using System.IO;

namespace GARTEBEX.InstrumentControl.Unit.Image
{
    public interface IBasicImageData
    {
        Stream Image { get; }
        Size2 Size { get; }
    }
}
