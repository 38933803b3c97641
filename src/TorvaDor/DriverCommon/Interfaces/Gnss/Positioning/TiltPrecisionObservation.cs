/*
 * Carries the precision of a tilt reading for each of pitch, roll and yaw, tagged as
 * ObservationType.TiltPrecision; it matches TiltObservation axis by axis but holds no reference to
 * it, and its settable doubles are stored without any range or sign check.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class TiltPrecisionObservation : ITiltPrecisionObservation
    {
        #region Public Properties

        public ObservationType ObservationType => ObservationType.TiltPrecision;

        public double PitchPrecision
        {
            get { return _pitchPrecision; }
            set { _pitchPrecision = value; }
        }

        private double _pitchPrecision;

        public double RollPrecision
        {
            get { return _rollPrecision; }
            set { _rollPrecision = value; }
        }

        private double _rollPrecision;

        public double YawPrecision
        {
            get { return _yawPrecision; }
            set { _yawPrecision = value; }
        }

        private double _yawPrecision;

        #endregion Public Properties
    }
}
