/*
 * Holds the highest frame rate used for video streaming, limited to the rates given at
 * construction. Callers can list those rates, or test a rate before setting it.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Video;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum
    {
        private readonly IEnumerable<FrameRate> _supportedFrameRates;
        private FrameRate _frameRateMaximum;

        public CaptureParameterFrameRateMaximum(IEnumerable<FrameRate> supportedFrameRates,
            FrameRate defaultFrameRate)
        {
            _supportedFrameRates = supportedFrameRates;
            _frameRateMaximum = defaultFrameRate;
        }

        public IEnumerable<FrameRate> ListSupportedFrameRates()
        {
            return _supportedFrameRates;
        }

        public bool IsSupported(FrameRate frameRate)
        {
            // Membership uses the default equality of FrameRate through LINQ Contains, and it
            // scans the supplied collection again on each call.
            return ListSupportedFrameRates().Contains(frameRate);
        }

        /// <summary>
        /// Maximum frame rate that will be used during video streaming.
        /// </summary>
        public FrameRate FrameRateMaximum
        {
            get => _frameRateMaximum;
            set
            {
                // A rate that is not in the list throws NotSupportedException and leaves the
                // previous maximum in place.
                if (!IsSupported(value))
                {
                    throw new System.NotSupportedException("Unsupported framerate.");
                }
                _frameRateMaximum = value;
            }
        }

        public CaptureParameterType Type => CaptureParameterType.FrameRateMaximum;
    }
}
