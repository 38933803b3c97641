namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The kinds of capture parameter. The later names are other spellings of the same kinds.
    /// </summary>
    public enum CaptureParameterType
    {
        WhiteBalance,
        Brightness,
        Sharpness,
        VideoDigitalZoom,
        OpticalZoom,
        ImageFormat,
        Frame,
        ImageResolution,
        VideoResolution,
        FrameRateMaximum,
        VideoQuality,
        PanoramaOverlap,
        DynamicRange,
        BrightnessReferenceWindow,
        PanoramaResolution,
        PanoramaExposureMode,
        ExposureTime,
        Gain,
        WhiteBalanceType = WhiteBalance,
        DigitalZoom = VideoDigitalZoom,
        VideoOpticalZoom = OpticalZoom,
        CameraResolution = ImageResolution,
        Resolution = ImageResolution,
        VIDEO_RESOLUTION = VideoResolution,
        Quality = VideoQuality,
        Overlap = PanoramaOverlap,
        PanoramicResolution = PanoramaResolution,
        FixedExposure = PanoramaExposureMode
    }
}
