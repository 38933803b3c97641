/*
 * Shared default settings for image capture, exposed as constants and two readonly resolutions.
 */
using TorvaDor.Interfaces.Vision.Image;

namespace Messages;

internal static class CaptureDefaults
{
	public const uint InitialFrameCount = 100u;

	public static readonly Resolution HighResolution = Resolution.FiveMP2592x1944;

	public static readonly Resolution PreviewResolution = Resolution.VGA640x480;

	public const double DefaultGainValue = 2.8;

	public const double DefaultBrightnessLevel = 50.0;

	public const double DefaultContrastLevel = 100.0;

	public const int DefaultPanOffset = 0;

	public const double DefaultTiltRate = 5.0;

	public const int DefaultRotation = 0;

	public const int DefaultFocusPosition = 0;

	/// <summary>
	/// The three threshold ratios step down by 0.1 from high to low.
	/// </summary>
	public const double HighThresholdRatio = 0.5;

	public const double MediumThresholdRatio = 0.4;

	public const double LowThresholdRatio = 0.3;

	/// <summary>
	/// Enum defaults given as 0 take the member whose underlying value is 0, or an unnamed value if
	/// none exists.
	/// </summary>
	public const TorvaDor.Interfaces.Vision.Image.WhiteBalanceType DefaultWhiteBalance = 0;

	public const int DefaultBurstCount = 10;

	public const ModeFlags DefaultFlashMode = ModeFlags.Resolution1k;

	public const TorvaDor.Interfaces.Vision.Panorama.PanoramaExposureMode DefaultPanoramaExposure = 0;

	public const double DefaultOffsetAngle = 0.0;
}
