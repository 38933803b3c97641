/*
 * Stores a telescope pose relative to the instrument as an image property: three position values,
 * three rotation values and a trunnion value. All are passed through unchanged and can be read but
 * not written from outside, and ImagingPropertyType reports TelescopeRelativeToInstrument for
 * every instance.
 */
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        #region Constructor

        /// <summary>
        /// Trunnion is optional and defaults to 0, so omitting it gives a zero trunnion rather than
        /// an error. No value is range-checked, so NaN or infinities reach readers as given.
        /// </summary>
        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(double positionX,
                                                                    double positionY,
                                                                    double positionZ,
                                                                    double rotationX,
                                                                    double rotationY,
                                                                    double rotationZ,
                                                                    double trunnion = 0)
        {
            PositionX = positionX;
            PositionY = positionY;
            PositionZ = positionZ;
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
            Trunnion = trunnion;
        }
        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.TelescopeRelativeToInstrument; }
        }

        #endregion Public Properties

        #region IImagePropertyExtrinsicTelescopeRelativeToInstrument Properties

        public double PositionX { get; private set; }
        public double PositionY { get; private set; }
        public double PositionZ { get; private set; }
        public double RotationX { get; private set; }
        public double RotationY { get; private set; }
        public double RotationZ { get; private set; }
        /// <summary>
        /// Unlike the six pose values, this one has a default, so a zero here may mean it was never
        /// supplied.
        /// </summary>
        public double Trunnion { get; private set; }

        #endregion IImagePropertyExtrinsicTelescopeRelativeToInstrument Properties
    }
}
