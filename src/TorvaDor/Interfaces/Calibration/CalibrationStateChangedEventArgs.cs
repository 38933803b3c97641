using System;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Carries the new state of a calibration step and its progress in percent.
    /// </summary>
    public class CalibrationStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationStateChangedEventArgs class.
        /// </summary>
        /// <param name="state">The new state.</param>
        /// <param name="progress">The progress in percent.</param>
        public CalibrationStateChangedEventArgs(CalibrationState state, int progress)
        {
            State = state;
            Progress = progress;
        }

        public CalibrationState State { get; private set; }

        public int Progress { get; private set; }
    }
}
