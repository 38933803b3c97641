using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the digital zoom for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.IImagePropertyDigitalZoomStep
    /// </summary>
    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="zoomStep">
        /// Specifies the value the IImagePropertyDigitalZoomStep.ZoomStep contains.
        /// </param>
        /// 
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
            // Any int is accepted; no upper or lower bound is applied.
            ZoomStep = zoomStep;
        }

        /// <summary>
        /// Gets the ImagingPropertyType.
        /// @see TorvaDor.Interfaces.Vision.Property.ImagingPropertyType
        /// </summary>
        /// 
        /// <value>
        /// The ImagingPropertyType.
        /// </value>
        /// 
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.DigitalZoomStep; }
        }

        /// <summary>
        /// Backs ZoomStep; written only by the constructor.
        /// </summary>
        int zoomStep;
        /// <summary>
        /// Gets the zoom step.
        /// </summary>
        /// 
        /// <value>
        /// The zoom step.
        /// </value>
        /// 
        public int ZoomStep
        {
            get { return zoomStep; }
            private set { zoomStep = value; }
        }
    }
}
