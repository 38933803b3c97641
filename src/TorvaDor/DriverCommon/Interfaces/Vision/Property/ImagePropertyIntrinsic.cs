/*
 * Stores an image width and height together with a principal distance and a principal point as an
 * image property tagged Intrinsic, copying each value from the constructor without checks.
 */
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : IImagePropertyIntrinsic
    {
        #region Constructor

        /// <summary>
        /// Width and height are ints while the principal values are doubles, so the principal point
        /// can hold fractional positions. Nothing checks that it lies inside the width and height
        /// or that the sizes are positive, so zero or negative sizes are kept as given.
        /// </summary>
        public ImagePropertyIntrinsic(int widthInPixel,
            int heightInPixel,
            double principalDistanceInPixel,
            double principalPointColumnInPixel,
            double principalPointRowInPixel)
        {
            WidthInPixel = widthInPixel;
            HeightInPixel = heightInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalPointRowInPixel = principalPointRowInPixel;
        }

        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Intrinsic; }
        }

        #endregion Public Properties

        #region IImagePropertyIntrinsic Properties

        public int WidthInPixel { get; private set; }
        public int HeightInPixel { get; private set; }
        public double PrincipalDistanceInPixel { get; private set; }
        public double PrincipalPointColumnInPixel { get; private set; }
        public double PrincipalPointRowInPixel { get; private set; }

        #endregion IImagePropertyIntrinsic Properties
    }
}
