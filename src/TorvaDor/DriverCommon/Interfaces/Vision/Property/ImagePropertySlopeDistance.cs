/*
 * Immutable imaging property that carries a slope distance value, set once in the constructor, and
 * always reports its property type as SlopeDistance.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    using global::TorvaDor.Interfaces.Vision.Property;

    public class ImagePropertySlopeDistance : IImagePropertySlopeDistance
    {
        public ImagePropertySlopeDistance(double slopeDistance)
        {
            this.SlopeDistance = slopeDistance;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.SlopeDistance; }
        }

        public double SlopeDistance { get; private set; }
    }
}
