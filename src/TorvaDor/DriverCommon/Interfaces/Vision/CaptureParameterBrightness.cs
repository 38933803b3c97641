/*
 * Holds a camera brightness value together with the inclusive range it may take. The range is
 * fixed at construction because the min and max setters are private.
 */
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// Specify brightness of image
    /// </summary>
    public class CaptureParameterBrightness : ICaptureParameterBrightness
    {
        /// <summary>
        /// Current brightness; after construction it changes only through the checked Brightness
        /// setter.
        /// </summary>
        private int _brightness;

        private int _minBrightness;

        private int _maxBrightness;

        public CaptureParameterBrightness(int minBrightness, int maxBrightness, int defaultBrightness)
        {
            MinBrightness = minBrightness;
            MaxBrightness = maxBrightness;
            _brightness = defaultBrightness;
        }

        public CaptureParameterType Type => CaptureParameterType.Brightness;

        /// <summary>
        /// Minimal Brightness
        /// </summary>
        public int MinBrightness
        {
            get => _minBrightness;
            private set => _minBrightness = value;
        }

        /// <summary>
        /// Maximal Brightness supported by the camera.
        /// </summary>
        public int MaxBrightness
        {
            get => _maxBrightness;
            private set => _maxBrightness = value;
        }

        /// <summary>
        /// brightness of the image
        /// </summary>
        public int Brightness
        {
            get => _brightness;
            set
            {
                // Both bounds are inclusive. With a range of 0 to 100, setting 0 or 100 succeeds,
                // while -1 or 101 throws and leaves the previous value in place.
                if (value < MinBrightness)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Brightness must not be smaller than min brightness.");
                }

                if (value > MaxBrightness)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Brightness must not be greater than max brightness.");
                }

                _brightness = value;
            }
        }
    }
}
