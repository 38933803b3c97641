/*
 * Describes a source region given by a column, row, width and height, together with a separate
 * image width and height, as an image property tagged IntrinsicImage. Nothing relates the two sets
 * of values, so a region that extends outside the image is stored as given.
 */
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicImage : IImagePropertyIntrinsicImage
    {
        #region Constructor

        /// <summary>
        /// The four source values come first and the image size last, which differs from the order
        /// the properties are declared below. Positional calls must follow this signature.
        /// </summary>
        public ImagePropertyIntrinsicImage(int sourceColumnInPixel,
                                            int sourceRowInPixel,
                                            int sourceWidthInPixel,
                                            int sourceHeightInPixel,
                                            int imageWidth,
                                            int imageHeight)
        {
            SourceColumnInPixel = sourceColumnInPixel;
            SourceRowInPixel = sourceRowInPixel;
            SourceWidthInPixel = sourceWidthInPixel;
            SourceHeightInPixel = sourceHeightInPixel;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
        }

        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.IntrinsicImage; }
        }
        #endregion Public Properties

        #region IImagePropertyIntrinsicImage Properties

        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        public int SourceColumnInPixel { get; private set; }
        public int SourceRowInPixel { get; private set; }
        public int SourceWidthInPixel { get; private set; }
        public int SourceHeightInPixel { get; private set; }
        #endregion IImagePropertyIntrinsicImage Properties
    }
}
