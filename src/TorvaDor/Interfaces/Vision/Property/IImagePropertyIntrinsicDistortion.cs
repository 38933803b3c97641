using Brimeto.Contracts.SpatialImaging;

namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Lens model and distortion coefficients of the camera.
    /// </summary>
    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
        LensType Lens { get; }
        double AngularMagnification { get; }
        double Symmetric2 { get; }
        double Symmetric4 { get; }
        double Symmetric6 { get; }
        double Symmetric8 { get; }
        double AsymmetricRow { get; }
        double AsymmetricCol { get; }
    }
}
