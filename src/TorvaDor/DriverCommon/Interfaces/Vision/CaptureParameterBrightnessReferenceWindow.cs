using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// This capture parameter configures the reference window which is used to calculate the brightness of the image.
    /// There are several reference windows that depend on the current framing e.g. polygonal/complementary.
    /// This parameter is only used with supported cameras.
    /// </summary>
    public class CaptureParameterBrightnessReferenceWindow : ICaptureParameterBrightnessReferenceWindow
    {
        private double _normCenterColumn;
        private double _normCenterRow;
        private double _normWindowSize;

        /// <summary>
        /// Each argument goes through its property setter, so a value outside [0,1] throws during
        /// construction.
        /// </summary>
        public CaptureParameterBrightnessReferenceWindow(double normCol, double normRow, double normSize)
        {
            NormalizedCenterColumn = normCol;
            NormalizedCenterRow = normRow;
            NormalizedWindowSize = normSize;
        }

        public CaptureParameterType Type => CaptureParameterType.BrightnessReferenceWindow;

        /// <summary>
        /// Column of the center of the reference window in the interval [0,1]
        /// </summary>
        public double NormalizedCenterColumn
        {
            get => _normCenterColumn;
            set
            {
                // Both ends are inclusive, so 0 and 1 are valid while -0.01 or 1.01 throw. A NaN
                // passes this check because both comparisons with NaN are false.
                if (value < 0 || value > 1)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }

                _normCenterColumn = value;
            }
        }

        /// <summary>
        /// Row of the center of the reference window in the interval [0,1]
        /// </summary>
        public double NormalizedCenterRow
        {
            get => _normCenterRow;
            set
            {
                if (value < 0 || value > 1)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }

                _normCenterRow = value;
            }
        }

        /// <summary>
        /// Size of the reference window, normalized to the interval [0,1] with the same inclusive
        /// bounds as the center coordinates.
        /// </summary>
        public double NormalizedWindowSize
        {
            get => _normWindowSize;
            set
            {
                if (value < 0 || value > 1)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }

                _normWindowSize = value;
            }
        }
    }
}
