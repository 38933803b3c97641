/*
 * Builds and checks camera capture parameters. Each Create method asks a camera feature for a new
 * parameter object of one CaptureParameterType and checks the requested value against the limits
 * or support set that this object reports. It then writes the value and returns the object to the
 * caller. Requested enum values pass through BrimetoUtility.Convert before they are checked or
 * stored. The CheckSupported overloads also let the Create methods pick a first supported value
 * when Default is requested, and the GetDefault methods read the values that a new parameter
 * starts with.
 */
using System;

using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    internal static class BrimetoCameraHelper
    {
        #region Normal

        /// <summary>
        /// Format templates whose {0} is filled with a range string built as "min~max" or with the
        /// rejected enum name.
        /// </summary>
        private const string InvalidBrightness = "Invalid brightness was specified. ({0})";
        private const string InvalidSharpness = "Invalid sharpness was specified. ({0})";
        private const string NotSupportedWhiteBalanceType = "'{0}' white balance is not supported.";

        /// <summary>
        /// Default is accepted without asking the camera. The white balance parameter is still
        /// created first, so even a Default request calls CreateCaptureParameter.
        /// </summary>
        public static bool CheckSupported(ICameraFeature cameraFeature, WhiteBalanceType whiteBalance)
        {
            var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.WhiteBalance) as ICaptureParameterWhiteBalance;
            if (whiteBalance == WhiteBalanceType.Default)
            {
                return true;    // Optional supported.
            }
            // AUTO is mapped directly to the SSI Auto value rather than through
            // BrimetoUtility.Convert, so only the remaining values depend on that conversion.
            if (whiteBalance == WhiteBalanceType.Auto)
            {
                return parameter.IsSupported(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Auto);
            }
            return parameter.IsSupported(BrimetoUtility.Convert(whiteBalance));
        }
        /// <summary>
        /// Same pattern as the white balance check, but it asks the video feature's VideoResolution
        /// parameter whether the converted resolution is in its support set.
        /// </summary>
        public static bool CheckSupported(ICameraFeatureVideo videoFeature, ResolutionType resolution)
        {
            var parameter = videoFeature.CreateCaptureParameter(CaptureParameterType.VideoResolution) as ICaptureParameterVideoResolution;
            if (resolution == ResolutionType.Default)
            {
                return true;    // Optional supported.
            }
            return parameter.IsSupported(BrimetoUtility.Convert(resolution));
        }

        /// <summary>
        /// Asks the still-image feature's ImageResolution parameter. The result can differ from the
        /// video overload for the same ResolutionType.
        /// </summary>
        public static bool CheckSupported(ICameraFeatureImage imageFeature, ResolutionType resolution)
        {
            var parameter = imageFeature.CreateCaptureParameter(CaptureParameterType.ImageResolution) as ICaptureParameterImageResolution;
            if (resolution == ResolutionType.Default)
            {
                return true;    // Optional supported.
            }
            return parameter.IsSupported(BrimetoUtility.Convert(resolution));
        }

        /// <summary>
        /// A panorama feature is queried through the ImageResolution parameter type, like the image
        /// overload, but the answer comes from the panorama feature's own parameter object.
        /// </summary>
        public static bool CheckSupported(ICameraFeaturePanorama panoramaFeature, ResolutionType resolution)
        {
            var parameter = panoramaFeature.CreateCaptureParameter(CaptureParameterType.ImageResolution) as ICaptureParameterImageResolution;
            if (resolution == ResolutionType.Default)
            {
                return true;    // Optional supported.
            }
            return parameter.IsSupported(BrimetoUtility.Convert(resolution));
        }

        /// <summary>
        /// Digital zoom is tried before optical zoom, so a camera that supports both reports the
        /// digital ZoomStep. A camera with neither falls back to 1.
        /// </summary>
        public static int GetDefaultZoomLevel(ICameraFeature cameraFeature)
        {
            if (cameraFeature.IsSupported(CaptureParameterType.VideoDigitalZoom))
            {
                var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.VideoDigitalZoom) as ICaptureParameterVideoDigitalZoom;
                return parameter.ZoomStep;
            }
            if (cameraFeature.IsSupported(CaptureParameterType.VideoOpticalZoom))
            {
                var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.VideoOpticalZoom) as ICaptureParameterOpticalZoom;
                return parameter.ZoomStep;
            }
            return 1;
        }

        /// <summary>
        /// Reads the brightness that a newly created parameter starts with, and returns 0 when the
        /// camera has no brightness parameter.
        /// </summary>
        public static int GetDefaultBrightness(ICameraFeature cameraFeature)
        {
            if (cameraFeature.IsSupported(CaptureParameterType.Brightness))
            {
                var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.Brightness) as ICaptureParameterBrightness;
                return parameter.Brightness;
            }
            return 0;
        }

        /// <summary>
        /// Returns the starting SharpnessModifier of a new parameter, or 0 when sharpness is
        /// unsupported.
        /// </summary>
        public static int GetDefaultSharpness(ICameraFeature cameraFeature)
        {
            if (cameraFeature.IsSupported(CaptureParameterType.Sharpness))
            {
                var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.Sharpness) as ICaptureParameterSharpness;
                return parameter.SharpnessModifier;
            }
            return 0;
        }

        #endregion // Normal

        /// <summary>
        /// Both bounds are inclusive and come from the parameter itself. For example, with
        /// MinBrightness -5 and MaxBrightness 5, the value 5 is stored. The value 6 throws with the
        /// message "Invalid brightness was specified. (-5~5)".
        /// </summary>
        public static ICaptureParameterBrightness CreateBrightnessParameter(ICameraFeature cameraFeature, int brightness)
        {
            var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.Brightness) as ICaptureParameterBrightness;
            if (brightness < parameter.MinBrightness || brightness > parameter.MaxBrightness)
            {
                throw new ArgumentOutOfRangeException("brightness", string.Format(InvalidBrightness, string.Format("{0}~{1}", parameter.MinBrightness, parameter.MaxBrightness)));
            }
            parameter.Brightness = brightness;
            return parameter;
        }

        /// <summary>
        /// The lower bound is fixed at 0 rather than read from the parameter, and the upper bound
        /// is MaxSharpnessValue. With a maximum of 10, both 0 and 10 pass, while -1 and 11 throw
        /// with "(0~10)".
        /// </summary>
        public static ICaptureParameterSharpness CreateSharpnessParameter(ICameraFeature cameraFeature, int sharpness)
        {
            var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.Sharpness) as ICaptureParameterSharpness;
            if (sharpness < 0 || sharpness > parameter.MaxSharpnessValue)
            {
                throw new ArgumentOutOfRangeException("sharpness", string.Format(InvalidSharpness, string.Format("0~{0}", parameter.MaxSharpnessValue)));
            }
            parameter.SharpnessModifier = sharpness;
            return parameter;
        }

        /// <summary>
        /// Default is resolved by walking the enum values, which Enum.GetValues returns in
        /// ascending order of their underlying numbers. The lowest-numbered supported value
        /// therefore wins. If no value is supported, the parameter is returned with whatever white
        /// balance it was created with.
        /// </summary>
        public static ICaptureParameterWhiteBalance CreateWhiteBalanceParameter(ICameraFeature cameraFeature, WhiteBalanceType whiteBalance)
        {
            var parameter = cameraFeature.CreateCaptureParameter(CaptureParameterType.WhiteBalance) as ICaptureParameterWhiteBalance;
            if (whiteBalance == WhiteBalanceType.Default)
            {
                // Use the first supported white balance.
                foreach (WhiteBalanceType value in Enum.GetValues(typeof(WhiteBalanceType)))
                {
                    if (value == WhiteBalanceType.Default)
                    {
                        continue;
                    }
                    // Each CheckSupported call creates another white balance parameter from the
                    // feature only to test support. The one being filled here is left unchanged
                    // until a match is found.
                    if (CheckSupported(cameraFeature, value))
                    {
                        parameter.WhiteBalanceType = BrimetoUtility.Convert(value);
                        break;
                    }
                }
            }
            else
            {
                // An explicit value that the camera does not support throws instead of falling
                // back to another white balance.
                if (!CheckSupported(cameraFeature, whiteBalance))
                {
                    throw new ArgumentOutOfRangeException("whiteBalance", string.Format(NotSupportedWhiteBalanceType, string.Format("{0}", whiteBalance)));
                }
                parameter.WhiteBalanceType = BrimetoUtility.Convert(whiteBalance);
            }
            return parameter;
        }

        /// <summary>
        /// A Default request takes the lowest-numbered ResolutionType that the video feature
        /// supports. If none match, the parameter keeps the resolution it was created with.
        /// </summary>
        public static ICaptureParameterVideoResolution CreateResolutionParameter(ICameraFeatureVideo videoFeature, ResolutionType resolution)
        {
            var parameter = videoFeature.CreateCaptureParameter(CaptureParameterType.VideoResolution) as ICaptureParameterVideoResolution;
            if (resolution == ResolutionType.Default)
            {
                // Use the first supported resolution.
                foreach (ResolutionType value in Enum.GetValues(typeof(ResolutionType)))
                {
                    if (value == ResolutionType.Default)
                    {
                        continue;
                    }
                    if (CheckSupported(videoFeature, value))
                    {
                        parameter.Resolution = BrimetoUtility.Convert(value);
                        break;
                    }
                }
            }
            else
            {
                // The value is converted once, and support is checked on the same parameter object
                // that is returned. No second parameter is created, unlike the Default path.
                var trResolution = BrimetoUtility.Convert(resolution);
                if (!parameter.IsSupported(trResolution))
                {
                    throw new ArgumentOutOfRangeException("resolution", "Invalid resolution was specified.");
                }
                parameter.Resolution = trResolution;
            }
            return parameter;
        }

        /// <summary>
        /// Same selection and checking as the video overload, but it works on the still-image
        /// feature's ImageResolution parameter.
        /// </summary>
        public static ICaptureParameterImageResolution CreateResolutionParameter(ICameraFeatureImage imageFeature, ResolutionType resolution)
        {
            var parameter = imageFeature.CreateCaptureParameter(CaptureParameterType.ImageResolution) as ICaptureParameterImageResolution;
            if (resolution == ResolutionType.Default)
            {
                // Use the first supported resolution.
                foreach (ResolutionType value in Enum.GetValues(typeof(ResolutionType)))
                {
                    if (value == ResolutionType.Default)
                    {
                        continue;
                    }
                    if (CheckSupported(imageFeature, value))
                    {
                        parameter.Resolution = BrimetoUtility.Convert(value);
                        break;
                    }
                }
            }
            else
            {
                var trResolution = BrimetoUtility.Convert(resolution);
                if (!parameter.IsSupported(trResolution))
                {
                    throw new ArgumentOutOfRangeException("resolution", "Invalid resolution was specified.");
                }
                parameter.Resolution = trResolution;
            }
            return parameter;
        }

        /// <summary>
        /// The panorama overload uses the ImageResolution parameter type and returns the image
        /// resolution interface, so callers handle it like a still-image resolution.
        /// </summary>
        public static ICaptureParameterImageResolution CreateResolutionParameter(ICameraFeaturePanorama panoramaFeature, ResolutionType resolution)
        {
            var parameter = panoramaFeature.CreateCaptureParameter(CaptureParameterType.ImageResolution) as ICaptureParameterImageResolution;
            if (resolution == ResolutionType.Default)
            {
                // Use the first supported resolution.
                foreach (ResolutionType value in Enum.GetValues(typeof(ResolutionType)))
                {
                    if (value == ResolutionType.Default)
                    {
                        continue;
                    }
                    if (CheckSupported(panoramaFeature, value))
                    {
                        parameter.Resolution = BrimetoUtility.Convert(value);
                        break;
                    }
                }
            }
            else
            {
                var trResolution = BrimetoUtility.Convert(resolution);
                if (!parameter.IsSupported(trResolution))
                {
                    throw new ArgumentOutOfRangeException("resolution", "Invalid resolution was specified.");
                }
                parameter.Resolution = trResolution;
            }
            return parameter;
        }

        /// <summary>
        /// No support check is made here. Default is replaced by Middle before conversion.
        /// </summary>
        public static ICaptureParameterVideoQuality CreateQualityParameter(ICameraFeatureVideo videoFeature, QualityType quality)
        {
            var parameter = videoFeature.CreateCaptureParameter(CaptureParameterType.VideoQuality) as ICaptureParameterVideoQuality;
            if (quality == QualityType.Default)
            {
                quality = QualityType.Middle;    // default value
            }
            // Quality is stored as the enum's underlying integer divided by 100.0, so a member
            // whose value is 80 becomes 0.8. Dividing by a double literal keeps the fraction
            // instead of truncating it to 0.
            parameter.Quality = (int)quality / 100.0;
            return parameter;
        }

        #region Panorama

        /// <summary>
        /// The overlap range is inclusive and comes from the parameter. With OverlapMinimum 10 and
        /// OverlapMaximum 50, the value 50 is stored, while 51 throws with "(10~50)".
        /// </summary>
        public static ICaptureParameterPanoramaOverlap CreateOverlapParameter(ICameraFeaturePanorama panoramaFeature, int overlap)
        {
            var parameter = panoramaFeature.CreateCaptureParameter(CaptureParameterType.PanoramaOverlap) as ICaptureParameterPanoramaOverlap;
            if (overlap < parameter.OverlapMinimum || overlap > parameter.OverlapMaximum)
            {
                throw new ArgumentOutOfRangeException("overlap", string.Format("Invalid overlap was specified. ({0}~{1})", parameter.OverlapMinimum, parameter.OverlapMaximum));
            }
            parameter.Overlap = overlap;
            return parameter;
        }

        /// <summary>
        /// True selects Fixed and false selects Auto. No support check or range check is applied.
        /// </summary>
        public static ICaptureParameterPanoramaExposureMode CreateFixedExposureParameter(ICameraFeaturePanorama panoramaFeature, bool fixedExposure)
        {
            var parameter = panoramaFeature.CreateCaptureParameter(CaptureParameterType.PanoramaExposureMode) as ICaptureParameterPanoramaExposureMode;
            parameter.ExposureMode = fixedExposure ? PanoramaExposureMode.Fixed : PanoramaExposureMode.Auto;
            return parameter;
        }

        #endregion // Panorama
    }
}
