using System;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A step of a calibration. Manual steps wait for Confirm; Cancel ends the calibration.
    /// </summary>
    public interface ICalibrationStep
    {
        event EventHandler<CalibrationStateChangedEventArgs> StateChanged;

        CalibrationStepType Type { get; }

        CalibrationState State { get; }

        void Confirm();

        void Cancel();

        void Reset();
    }
}
