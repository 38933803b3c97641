using System;
using TorvaDor.Interfaces.Vision.Property;

namespace GARTEBEX.InstrumentControl.Unit.Image.Property
{
    /// <summary>
    /// The part of the sensor a capture was taken from.
    /// </summary>
    [Serializable]
    internal sealed class BrimetoIntrinsicImage : IIntrinsicImage
    {
        public BrimetoIntrinsicImage(IImagePropertyIntrinsicImage property)
        {
            SourceWidthInPixel = property.SourceWidthInPixel;
            SourceHeightInPixel = property.SourceHeightInPixel;
            SourceColumnInPixel = property.SourceColumnInPixel;
            SourceRowInPixel = property.SourceRowInPixel;
        }

        public int SourceWidthInPixel { get; }
        public int SourceHeightInPixel { get; }
        public int SourceColumnInPixel { get; }
        public int SourceRowInPixel { get; }
    }
}
