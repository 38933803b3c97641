using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// A capture with imaging properties.
    /// </summary>
    public interface IImagePropertyCapture : ICapture
    {
        /// <summary>
        /// Gets the time of the capture in milliseconds.
        /// </summary>
        long TimeStamp { get; }

        bool HasProperty(ImagingPropertyType type);
        bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : IImagingProperty;
        IImagingProperty GetProperty(ImagingPropertyType type);
        TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty;
    }
}
