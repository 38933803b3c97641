namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Overlap of the images of a panorama, between OverlapMinimum and OverlapMaximum.
    /// </summary>
    public interface ICaptureParameterPanoramaOverlap : IPanoramicCaptureParameter
    {
        int Overlap { get; set; }
        int OverlapMaximum { get; }
        int OverlapMinimum { get; }
    }
}
