/*
 * A display element that carries a bitmap as a stream together with its position on the display;
 * the one-argument constructor places it at the origin (0, 0).
 */
using GARTEBEX.Model.Geometry;
using System.IO;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public sealed class BitmapDisplayElement : IDisplayElement
    {
        public Point2 Position { get; set; }

        public Stream Bitmap { get; set; }

        public BitmapDisplayElement(Stream bitmap) : this(bitmap, new Point2(0, 0))
        {
        }

        public BitmapDisplayElement(Stream bitmap, Point2 position)
        {
            Bitmap = bitmap;
            Position = position;
        }
    }
}
