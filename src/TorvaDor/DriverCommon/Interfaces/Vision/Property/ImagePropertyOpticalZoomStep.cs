/*
 * Immutable imaging property that carries an optical zoom step, set once in the constructor, and
 * always reports its property type as OpticalZoomStep.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    using global::TorvaDor.Interfaces.Vision.Property;

    public class ImagePropertyOpticalZoomStep : IImagePropertyOpticalZoomStep
    {
        public ImagePropertyOpticalZoomStep(int zoomStep)
        {
            this.ZoomStep = zoomStep;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.OpticalZoomStep; }
        }

        public int ZoomStep { get; private set; }
    }
}
