namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Optical zoom step, 1 to NumberOfSteps.
    /// </summary>
    public interface ICaptureParameterOpticalZoom : IVideoCaptureParameter
    {
        int NumberOfSteps { get; }
        int ZoomStep { get; set; }
        double GetMagnification(int zoomStep);
    }
}
