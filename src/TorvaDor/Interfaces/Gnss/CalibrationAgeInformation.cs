using System;

namespace TorvaDor.Interfaces.Gnss
{
    /// <summary>
    /// When a motion sensor was last calibrated and the age limit, in days, after which it needs calibrating again.
    /// </summary>
    public class CalibrationAgeInformation
    {
        public CalibrationAgeInformation(DateTime lastCalibration, int calibrationAgeLimit)
        {
            LastCalibration = lastCalibration;
            CalibrationAgeLimit = calibrationAgeLimit;
        }

        public DateTime LastCalibration { get; private set; }
        public int CalibrationAgeLimit { get; private set; }
    }
}
