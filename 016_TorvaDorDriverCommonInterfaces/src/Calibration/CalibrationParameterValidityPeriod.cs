using System;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// Parameter that carries the validity period in whole hours; any int is accepted, including
    /// zero or negative values.
    /// </summary>
    public class CalibrationParameterValidityPeriod : Brasatec.Interfaces.Calibration.ICalibrationParameterValidityPeriod
    {
        private int hours;

        public CalibrationParameterValidityPeriod( int defaultHours )
        {
            Hours = defaultHours;
        }

        public Brasatec.Interfaces.Calibration.CalibrationParameterType Type { get { return Brasatec.Interfaces.Calibration.CalibrationParameterType.ValidityPeriod; } }

        public int Hours { get { return hours; } set { hours = value; } }
    }
}
