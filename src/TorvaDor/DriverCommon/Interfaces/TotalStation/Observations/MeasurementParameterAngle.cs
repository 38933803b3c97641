using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Azimuth and inclination measurement parameter.
    /// </summary>
    public class MeasurementParameterAngle : IMeasurementParameterAngle
    {
        private SphericalAngles _angles;

        /// <summary>
        /// Create an angle measurement parameter.
        /// </summary>
        /// <param name="angles">Azimuth and inclination.</param>        
        public MeasurementParameterAngle(SphericalAngles angles)
        {
            // The angles are stored as given, with no range check.
            _angles = angles;
        }


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.Angle;

        /// <inheritdoc/>
        public virtual SphericalAngles Angles
        {
            get
            {
                return _angles;
            }
            // Any value is accepted here, unlike the precision and timeout parameters.
            set
            {
                _angles = value;
            }
        }
    }
}
