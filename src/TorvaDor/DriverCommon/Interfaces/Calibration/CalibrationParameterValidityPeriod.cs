/*
 * Calibration parameter that holds a validity period in hours, tagged with the ValidityPeriod
 * type. The constructor value is only a default.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    public class CalibrationParameterValidityPeriod : TorvaDor.Interfaces.Calibration.ICalibrationParameterValidityPeriod
    {
        private int hours;

        public CalibrationParameterValidityPeriod( int defaultHours )
        {
            Hours = defaultHours;
        }

        public TorvaDor.Interfaces.Calibration.CalibrationParameterType Type { get { return TorvaDor.Interfaces.Calibration.CalibrationParameterType.ValidityPeriod; } }

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        public int Hours { get { return hours; } set { hours = value; } }
    }
}
