using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Slope distance measurement parameter.
    /// </summary>
    public class MeasurementParameterDistance : IMeasurementParameterDistance
    {
        private double _slopeDistance;
        private double _tolerance;

        /// <summary>
        /// Create a distance measurement parameter.
        /// </summary>
        /// <param name="slopeDistance">Expected slope distance from the instrument to the target (m).</param>
        /// <param name="tolerance">Expected distance variation (m) from the slope distance to the distance read by the instrument during the search operation.</param>
        public MeasurementParameterDistance(double slopeDistance, double tolerance)
        {
            // Neither the distance nor the tolerance is checked, so negative or zero values are
            // kept as given.
            _slopeDistance = slopeDistance;
            _tolerance = tolerance;
        }


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.Distance;

        /// <inheritdoc/>
        public virtual double SlopeDistance
        {
            get
            {
                return _slopeDistance;
            }
            // There is no check that the distance stays positive or lies within any range.
            set
            {
                _slopeDistance = value;
            }
        }

        /// <inheritdoc/>
        public virtual double Tolerance
        {
            get
            {
                return _tolerance;
            }
            // The tolerance is the allowed difference between this expected distance and the
            // distance the instrument reads during a search.
            set
            {
                _tolerance = value;
            }
        }
    }
}
