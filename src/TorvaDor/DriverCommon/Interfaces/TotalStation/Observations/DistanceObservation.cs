using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the distance.
    /// </summary>
    public class DistanceObservation : IDistanceObservation
    {
        /// <summary>
        /// Initializes a new instance of the DistanceObservation class.
        /// </summary>
        /// <param name="slopeDistance">
        /// Slope distance in meters.
        /// </param>
        public DistanceObservation(double slopeDistance)
        {
            // Meters by convention; zero or negative values are accepted unchecked.
            SlopeDistance = slopeDistance;
        }

        /// <summary>
        /// Stores the value of the slope distance.
        /// </summary>
        private double _slopeDistance;
        
        /// <summary>
        /// Gets the slope distance in meters.
        /// </summary>
        public double SlopeDistance
        {
            get { return _slopeDistance; }
            private set { _slopeDistance = value; }
        }
    }
}
