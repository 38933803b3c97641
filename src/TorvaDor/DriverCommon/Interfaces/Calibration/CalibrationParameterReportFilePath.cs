/*
 * Calibration parameter that carries the file path for a report. Its Type is always
 * ReportFilePath, so consumers can find it in a parameter array.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    public class CalibrationParameterReportFilePath : TorvaDor.Interfaces.Calibration.ICalibrationParameterReportFilePath
    {
        private string reportFilePath;

        public CalibrationParameterReportFilePath( string reportFilePath )
        {
            this.reportFilePath = reportFilePath;
        }

        public TorvaDor.Interfaces.Calibration.CalibrationParameterType Type { get { return TorvaDor.Interfaces.Calibration.CalibrationParameterType.ReportFilePath; } }

        /// <summary>
        /// Virtual and settable, so the path can be replaced or overridden. Null or empty paths are
        /// not checked.
        /// </summary>
        public virtual string ReportFilePath { get { return reportFilePath; } set { reportFilePath = value; } }
    }
}
