/*
 * Tracks the current digital video zoom step against a fixed table of magnification factors; the
 * table length gives the number of steps, and steps are counted from 1.
 */
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom
    {
        #region Fields

        private readonly double[] _magnifications;
        private int _currentZoomStep;

        #endregion

        #region Constructor

        public CaptureParameterVideoDigitalZoom(double[] magnifications, int zoomStep)
        {
            _magnifications = magnifications;
            ZoomStep = zoomStep;
        }

        #endregion

        #region Properties

        public CaptureParameterType Type { get { return CaptureParameterType.VideoDigitalZoom; } }

        public int NumberOfSteps
        {
            get { return _magnifications.Length; }
        }

        public int ZoomStep
        {
            get { return _currentZoomStep; }
            set { _currentZoomStep = value; }
        }

        #endregion

        #region Public Methods

        public double GetMagnification(int zoomStep)
        {
            // Steps are 1-based: with magnifications {1.0, 1.5, 2.0}, step 1 reads index 0 and
            // returns 1.0, while step 0 or 4 falls outside the array and throws
            // IndexOutOfRangeException.
            return _magnifications[zoomStep - 1];
        }

        #endregion
    }
}
