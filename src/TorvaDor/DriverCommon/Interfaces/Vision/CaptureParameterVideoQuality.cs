/*
 * Holds a single video quality number; the constructor routes the initial value through the
 * Quality property, which stores any double as given.
 */
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoQuality : ICaptureParameterVideoQuality
    {
        #region Fields
        private double _quality;
        #endregion

        #region Constructor

        public CaptureParameterVideoQuality(double quality)
        {
            Quality = quality;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Identifies this object as the VideoQuality parameter to code that handles parameters by
        /// type.
        /// </summary>
        public CaptureParameterType Type { get { return CaptureParameterType.VideoQuality; } }

        public double Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        #endregion
    }
}
