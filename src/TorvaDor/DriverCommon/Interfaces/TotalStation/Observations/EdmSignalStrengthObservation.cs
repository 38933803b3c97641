using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the EDM signal strength value.
    /// </summary>
    public class EdmSignalStrengthObservation : IEdmSignalStrengthObservation
    {
        /// <summary>
        /// Initializes a new instance of the EdmSignalStrengthObservation class.
        /// </summary>
        /// <param name="signalStrength">
        /// EDM signal strength value.
        /// </param>
        public EdmSignalStrengthObservation( int signalStrength)
        {
            // The raw integer is kept as given; no scale or range is enforced here.
            SignalStrength = signalStrength;
        }
     
        /// <summary>
        /// Stores the value of the EDM signal strength.
        /// </summary>
        private int _signalStrength;

        /// <summary>
        /// Gets the EDM signal strength value.
        /// </summary>
        public int SignalStrength
        {
            get { return _signalStrength; }
            private set { _signalStrength = value; }
        }
    }
}
