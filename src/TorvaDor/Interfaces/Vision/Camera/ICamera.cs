using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// One camera of the instrument: its imaging properties and the features (image, video,
    /// panorama, focus) it offers.
    /// </summary>
    public interface ICamera
    {
        CameraInformation CameraInfo { get; }

        bool HasProperty(ImagingPropertyType type);
        IImagingProperty GetProperty(ImagingPropertyType type);
        TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty;

        bool HasFeature(CameraFeatureType type);
        ICameraFeature GetFeature(CameraFeatureType type);
        TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type) where TCameraFeature : class, ICameraFeature;

        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);
    }
}
