/*
 * Immutable imaging property that wraps a WhiteBalanceType chosen at construction; the value
 * cannot change afterwards, and the property type it reports is always WhiteBalance.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    using global::TorvaDor.Interfaces.Vision.Image;
    using global::TorvaDor.Interfaces.Vision.Property;

    public class ImagePropertyWhiteBalance : IImagePropertyWhiteBalance
    {
        public ImagePropertyWhiteBalance(WhiteBalanceType whiteBalanceType)
        {
            this.WhiteBalanceType = whiteBalanceType;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.WhiteBalance; }
        }

        public WhiteBalanceType WhiteBalanceType { get; private set; }
    }
}
