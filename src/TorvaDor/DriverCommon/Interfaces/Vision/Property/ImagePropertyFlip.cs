/*
 * Wraps a single FlipType value as an image property tagged Flip, so code walking a set of image
 * properties can recognise it by type and read the stored FlipType.
 */
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        #region Constructor

        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        #endregion Constructor

        #region Public properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Flip; }
        }

        #endregion Public properties

        #region IImagePropertyFlip properties

        public FlipType FlipType { get; private set; }

        #endregion IImagePropertyFlip properties

    }
}
