namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Intrinsic camera parameters, in pixels.
    /// </summary>
    public interface IImagePropertyIntrinsic : IImagingProperty
    {
        int WidthInPixel { get; }
        int HeightInPixel { get; }
        double PrincipalDistanceInPixel { get; }
        double PrincipalPointColumnInPixel { get; }
        double PrincipalPointRowInPixel { get; }
    }
}
