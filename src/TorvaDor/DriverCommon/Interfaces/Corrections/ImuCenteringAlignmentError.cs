/*
 * Stores three angles passed once to the constructor and exposes them through read-only getters.
 * It also reports a constant calibration result type, so code holding a general calibration result
 * can recognise this kind before reading the angles.
 */
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.DriverCommon.Interfaces.Corrections
{
    /// <summary>
    /// Gets error information that describes the mounting geometry between the IMU sensor and total station.
    /// </summary>
    public class ImuCenteringAlignmentError : IImuCenteringAlignmentError
    {
        /// <summary>
        /// These fields are readonly, so the stored angles never change after construction, though
        /// a subclass can override the virtual getters.
        /// </summary>
        private readonly double m_yaw;
        private readonly double m_pitch;
        private readonly double m_roll;

        public ImuCenteringAlignmentError(double yaw, double pitch, double roll)
        {
            m_yaw = yaw;
            m_pitch = pitch;
            m_roll = roll;
        }

        #region ICalibrationResult members

        public CalibrationResultType CalibrationResultType
        {
            // The result type does not depend on the angle values.
            get { return CalibrationResultType.ImuCenteringAlignmentError; }
        }

        #endregion

        #region IImuCenteringAlignmentError members

        public virtual double Yaw
        {
            get { return m_yaw; }
        }

        public virtual double Pitch
        {
            get { return m_pitch; }
        }

        public virtual double Roll
        {
            get { return m_roll; }
        }

        #endregion
    }
}
