using System;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Carries the step of a calibration that changed.
    /// </summary>
    public class CalibrationStepChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationStepChangedEventArgs class.
        /// </summary>
        /// <param name="step">The changed step.</param>
        public CalibrationStepChangedEventArgs(ICalibrationStep step)
        {
            Step = step;
        }

        public ICalibrationStep Step { get; private set; }
    }
}
