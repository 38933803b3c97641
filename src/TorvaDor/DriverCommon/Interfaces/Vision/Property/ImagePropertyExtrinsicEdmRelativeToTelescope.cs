/*
 * Carries six Edm position and rotation values as an image property. The setters are private and
 * are used only in the constructor, so an instance keeps the same values for its lifetime.
 */
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        #region Constructor

        public ImagePropertyExtrinsicEdmRelativeToTelescope(double edmPositionX,
            double edmPositionY,
            double edmPositionZ,
            double edmRotationX,
            double edmRotationY,
            double edmRotationZ)
        {
            EdmPositionX = edmPositionX;
            EdmPositionY = edmPositionY;
            EdmPositionZ = edmPositionZ;
            EdmRotationX = edmRotationX;
            EdmRotationY = edmRotationY;
            EdmRotationZ = edmRotationZ;
        }

        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            // The tag does not depend on the stored values, so code that switches on
            // ImagingPropertyType to pick a handler treats every instance of this class the same
            // way.
            get { return ImagingPropertyType.EdmRelativeToTelescope; }
        }

        #endregion Public Properties

        #region IImagePropertyExtrinsicEdmRelativeToTelescope Properties

        public double EdmPositionX { get; private set; }
        public double EdmPositionY { get; private set; }
        public double EdmPositionZ { get; private set; }
        public double EdmRotationX { get; private set; }
        public double EdmRotationY { get; private set; }
        public double EdmRotationZ { get; private set; }

        #endregion IImagePropertyExtrinsicEdmRelativeToTelescope Properties

    }
}
