namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Digital zoom step of a video, 1 to NumberOfSteps.
    /// </summary>
    public interface ICaptureParameterVideoDigitalZoom : IVideoCaptureParameter
    {
        int NumberOfSteps { get; }
        int ZoomStep { get; set; }
        double GetMagnification(int zoomStep);
    }
}
