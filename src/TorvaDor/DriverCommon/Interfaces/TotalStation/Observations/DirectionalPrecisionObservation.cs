using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the directional precision.
    /// </summary>
    public class DirectionalPrecisionObservation : IDirectionalPrecisionObservation
    {
        /// <summary>
        /// Initializes a new instance of the DirectionalPrecisionObservation class.
        /// </summary>
        /// <param name="directionalPrecision">
        /// Directional precision.
        /// </param>
        public DirectionalPrecisionObservation(double directionalPrecision)
        {
            // Stored as given; units and range are not checked here.
            DirectionalPrecision = directionalPrecision;
        }

        /// <summary>
        /// Stores the value of the directional precision.
        /// </summary>
        private double _directionalPrecision;
        
        /// <summary>
        /// Gets the directional precision.
        /// </summary>
        public double DirectionalPrecision
        {
            get { return _directionalPrecision; }
            private set { _directionalPrecision = value; }
        }
    }
}
