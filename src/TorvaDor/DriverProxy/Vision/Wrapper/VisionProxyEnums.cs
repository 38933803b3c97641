/*
 * Declares the proxy-side enumerations used by the vision proxy wrappers. Each member is pinned to
 * an explicit integer, so casts between the enum and int keep the same numbers whatever the member
 * order. Mapping tables such as CaptureTypeMap and the image format maps pair some of these enums
 * with their interface-side counterparts.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    public enum CameraFeatureTypeProxy
    {
        CFT_Basic = 0,
        CFT_Image = 1,
        CFT_Panorama = 2,
        CFT_Video = 3,
        CFT_Focus = 4,
    }

    public enum CameraInformationProxy
    {
        CI_Default = 0,
        CI_Tele = 1,
        CI_Measure = 2,
        CI_Overview = 3,
        CI_Plummet = 4,
        CI_Laser = 5,
    }

    /// <summary>
    /// The CPT values run contiguously from 0 to 16. The upper-case members below are aliases with
    /// identical values, so converting one of those values to a name may yield either spelling. A
    /// switch also cannot hold cases for both an alias and its original.
    /// </summary>
    public enum CaptureParameterTypeProxy
    {
        CPT_Focus = 0,
        CPT_WhiteBalance = 1,
        CPT_Brightness = 2,
        CPT_Sharpness = 3,
        CPT_VideoDigitalZoom = 4,
        CPT_OpticalZoom = 5,
        CPT_ImageFormat = 6,
        CPT_Frame = 7,
        CPT_ImageResolution = 8,
        CPT_VideoResolution = 9,
        CPT_FrameRateMaximum = 10,
        CPT_VideoQuality = 11,
        CPT_PanoramaOverlap = 12,
        CPT_DynamicRange = 13,
        CPT_BrightnessReferenceWindow = 14,
        CPT_PanoramaResolution = 15,
        CPT_PanoramaExposureMode = 16,
        // Spellings used by PanoramaFileInfo.
        WHITE_BALANCE_TYPE = CPT_WhiteBalance,
        BRIGHTNESS_TYPE = CPT_Brightness,
        SHARPNESS_TYPE = CPT_Sharpness,
        DIGITAL_ZOOM_TYPE = CPT_VideoDigitalZoom,
        OPTICAL_ZOOM_TYPE = CPT_OpticalZoom,
        IMAGE_FORMAT_TYPE = CPT_ImageFormat,
        FRAME_TYPE = CPT_Frame,
        IMAGE_RESOLUTION_TYPE = CPT_ImageResolution,
        VIDEO_RESOLUTION_TYPE = CPT_VideoResolution,
        FRAME_RATE_TYPE = CPT_FrameRateMaximum,
        VIDEO_QUALITY_TYPE = CPT_VideoQuality,
        PANORAMA_OVERLAP_TYPE = CPT_PanoramaOverlap,
        DYNAMIC_RANGE_TYPE = CPT_DynamicRange,
        BRIGHTNESS_REFERENCE_WINDOW_TYPE = CPT_BrightnessReferenceWindow,
        PANORAMA_TYPE = CPT_PanoramaResolution,
        PANORAMA_EXPOSURE_MODE_TYPE = CPT_PanoramaExposureMode,
    }

    /// <summary>
    /// Only CT_Image exists, which matches the single pair in ImageCapture.CaptureTypeMap.
    /// </summary>
    public enum CaptureTypeProxy
    {
        CT_Image = 0,
    }

    public enum DynamicRangeProxy
    {
        DR_LOW = 0,
        DR_HIGH = 1,
    }

    public enum EncodingProxy
    {
        E_None = 0,
        E_H264 = 1,
    }

    public enum ExposureTypeProxy
    {
        ET_Automatic = 0,
        ET_Manual = 1,
    }

    public enum FlipTypeProxy
    {
        FT_NotFlipped = 0,
        FT_HorizontalAndVertical = 1,
    }

    public enum FocusStateProxy
    {
        FS_Idle = 0,
        FS_Focusing = 1,
    }

    public enum FocusTypeProxy
    {
        FT_Automatic = 0,
        FT_Distance = 1,
    }

    public enum FrameDecoderTypeProxy
    {
        FDT_UNKNOWN = 0,
        FDT_H264 = 1,
        FDT_JPEG = 2,
    }

    /// <summary>
    /// Each value equals its frame rate, e.g. FR_Fps15 is 15. The numbers therefore skip, and no
    /// member has the value 0, which is the enum's default.
    /// </summary>
    public enum FrameRateProxy
    {
        FR_Fps01 = 1,
        FR_Fps03 = 3,
        FR_Fps05 = 5,
        FR_Fps10 = 10,
        FR_Fps15 = 15,
        FR_Fps20 = 20,
        FR_Fps25 = 25,
        FR_Fps30 = 30,
    }

    /// <summary>
    /// These six values are exactly the ones registered in CaptureFormatMap and ImageFormatMap. A
    /// value added here needs a pair in both tables for them to cover it.
    /// </summary>
    public enum ImageFormatTypeProxy
    {
        IFT_Jpeg = 0,
        IFT_Bmp = 1,
        IFT_RgbaPixels32NoHeader = 2,
        IFT_RGB_Tiff = 3,
        IFT_Raw = 4,
        IFT_H264 = 5,
    }

    /// <summary>
    /// Runs contiguously from 0 to 22; ImageCapture translates its interface-side property types to
    /// these values through ImagingPropertyBase.ImagingPropertyTypeMap.
    /// </summary>
    public enum ImagingPropertyTypeProxy
    {
        IPT_SerialNumber = 0,
        IPT_CameraID = 1,
        IPT_Orientation = 2,
        IPT_CalibrationDate = 3,
        IPT_Calibration = 4,
        IPT_Lens = 5,
        IPT_JpegSettings = 6,
        IPT_Aperture = 7,
        IPT_Exposure = 8,
        IPT_Flip = 9,
        IPT_WhiteBalance = 10,
        IPT_ExposureCompensation = 11,
        IPT_Intrinsic = 12,
        IPT_Distortion = 13,
        IPT_IntrinsicImage = 14,
        IPT_CameraSpecs = 15,
        IPT_CameraRelativeToTelescope = 16,
        IPT_TelescopeRelativeToInstrument = 17,
        IPT_EdmRelativeToTelescope = 18,
        IPT_SlopeDistance = 19,
        IPT_DigitalZoomStep = 20,
        IPT_OpticalZoomStep = 21,
        IPT_VideoFrameMetadata = 22,
    }

    public enum PanoramaExposureModeProxy
    {
        PanoramaExposure_Auto = 0,
        PanoramaExposure_Fixed = 1,
    }

    public enum PanoramaResolutionProxy
    {
        PanoramaResolution_Coarse = 0,
        PanoramaResolution_Medium = 1,
        PanoramaResolution_Fine = 2,
    }

    public enum PanoramaStateProxy
    {
        Panorama_NotRunning = 0,
        Panorama_Running = 1,
    }

    public enum PathStrategyTypeProxy
    {
        PST_Speed = 0,
        PST_Quality = 1,
    }

    /// <summary>
    /// Runs contiguously from 0 to 16 in declaration order; some names spell out a pixel size, such
    /// as R_FULLHD_1920_1080, while others give only a label.
    /// </summary>
    public enum ResolutionProxy
    {
        R_EightMP = 0,
        R_FiveMP = 1,
        R_QXGA = 2,
        R_XGA = 3,
        R_XGA4TH = 4,
        R_XGA16TH = 5,
        R_WVGA752x480 = 6,
        R_WVGA4TH376x240 = 7,
        R_WVGA16TH184x120 = 8,
        R_VGA = 9,
        R_QQVGA160x120 = 10,
        R_QVGA320x240 = 11,
        R_HD_1280_720 = 12,
        R_HD_960_540 = 13,
        R_HD_AOI_960_540 = 14,
        R_FULLHD_1920_1080 = 15,
        R_HD_960_720 = 16,
    }

    public enum WhiteBalanceTypeProxy
    {
        WBT_Automatic = 0,
        WBT_Daylight = 1,
        WBT_LightBulb = 2,
        WBT_Neon = 3,
        WBT_Cloudy = 4,
    }

    public enum ZoomTypeProxy
    {
        ZT_Incremental = 0,
        ZT_Variable = 1,
    }
}
