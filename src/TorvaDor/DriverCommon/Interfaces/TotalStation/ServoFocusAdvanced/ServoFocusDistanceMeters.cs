using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    ///     Represents the distance in meters parameter. 
    /// </summary>
    /// <seealso cref="IServoFocusAdvancedParameterDistanceMeters" />
    public class ServoFocusDistanceMeters : IServoFocusAdvancedParameterDistanceMeters
    {
        #region Fields

        private double distanceMeters;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="distanceMeters">Initial distance in meters.</param>
        public ServoFocusDistanceMeters(double distanceMeters)
        {
            // No range check: negative, zero, NaN and infinite distances are all stored as given.
            this.distanceMeters = distanceMeters;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the type of the parameter.
        /// </summary>
        /// <value>
        ///     Parameter type.
        /// </value>
        public ServoFocusParameterType Type => ServoFocusParameterType.DistanceMeters;

        /// <summary>
        ///     Gets or sets the distance.
        /// </summary>
        /// <value>
        ///     Distance in meters.
        /// </value>
        public virtual double DistanceMeters
        {
            get { return distanceMeters; }
            set
            {
                // Virtual, so a subclass can add validation or unit handling; the base setter
                // accepts any double.
                distanceMeters = value;
            }
        }

        #endregion
    }
}
