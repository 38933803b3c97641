/*
 * Holds one tilt reading as pitch, roll and yaw, tagged with ObservationType.Tilt so consumers of
 * an observation set can identify it; the values are plain settable doubles with no range check or
 * unit conversion.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class TiltObservation : ITiltObservation
    {
        #region Public Properties

        public ObservationType ObservationType => ObservationType.Tilt;

        public double Pitch
        {
            get { return _pitch; }
            set { _pitch = value; }
        }

        private double _pitch;

        public double Roll
        {
            get { return _roll; }
            set { _roll = value; }
        }


        private double _roll;

        public double Yaw
        {
            get { return _yaw; }
            set { _yaw = value; }
        }

        private double _yaw;

        #endregion Public Properties
    }
}
