using System;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Carries the calibration that now runs (None when none does).
    /// </summary>
    public class CalibrationTypeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationTypeEventArgs class.
        /// </summary>
        /// <param name="calibrationType">The active calibration.</param>
        public CalibrationTypeEventArgs(CalibrationType calibrationType)
        {
            CalibrationType = calibrationType;
        }

        public CalibrationType CalibrationType { get; private set; }
    }
}
