using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the slope distance precision.
    /// </summary>
    public class DistancePrecisionObservation : IDistancePrecisionObservation
    {
        /// <summary>
        /// Initializes a new instance of the DistancePrecisionObservation class.
        /// </summary>
        /// <param name="slopeDistancePrecision">
        /// Slope distance precision in meters.
        /// </param>
        public DistancePrecisionObservation(double slopeDistancePrecision)
        {
            // Stored in meters without validation.
            SlopeDistancePrecision = slopeDistancePrecision;
        }

        /// <summary>
        /// Stores the value of the slope distance precision.
        /// </summary>
        private double _slopeDistancePrecision;
        
        /// <summary>
        /// Gets the slope distance precision in meters.
        /// </summary>
        public double SlopeDistancePrecision
        {
            get { return _slopeDistancePrecision; }
            private set { _slopeDistancePrecision = value; }
        }
    }
}
