/*
 * Exception for a rejected tracking observation. It carries the observations and four reason
 * flags, but its message stays the same whatever flags are set.
 */
namespace TorvaDor.Interfaces.TotalStation.Observations
{
    public class InvalidTrackingObservationsException : SsiException
    {
        /// <summary>
        /// The parameter order puts isWrongTargetDistance before isTargetLostOnMeasurement, unlike
        /// the order in which they are assigned below. Positional callers must follow this
        /// signature. The message ignores the flags, so handlers must read the properties to learn
        /// the reason.
        /// </summary>
        public InvalidTrackingObservationsException(IObservationContainer measurement,
                                                    bool isTiltOutOfRange,
                                                    bool isWrongTargetDistance,
                                                    bool isTargetLostOnMeasurement,
                                                    bool multipleReflectiveObjectsDetected)
            : base("Measurement is not valid")
        {
            this.Measurement = measurement;
            this.IsTiltOutOfRange = isTiltOutOfRange;
            this.IsTargetLostOnMeasurement = isTargetLostOnMeasurement;
            this.IsWrongTargetDistance = isWrongTargetDistance;
            this.MultipleReflectiveObjectsDetected = multipleReflectiveObjectsDetected;
        }
        private IObservationContainer measurement;
        public IObservationContainer Measurement { get { return measurement; } private set { measurement = value; } }

        private bool isTiltOutOfRange;
        public bool IsTiltOutOfRange { get { return isTiltOutOfRange; } private set { isTiltOutOfRange = value; } }

        private bool isWrongTargetDistance;
        public bool IsWrongTargetDistance { get { return isWrongTargetDistance; } private set { isWrongTargetDistance = value; } }

        private bool isTargetLostOnMeasurement;
        public bool IsTargetLostOnMeasurement { get { return isTargetLostOnMeasurement; } private set { isTargetLostOnMeasurement = value; } }

        private bool multipleReflectiveObjectsDetected;
        public bool MultipleReflectiveObjectsDetected { get { return multipleReflectiveObjectsDetected; } private set { multipleReflectiveObjectsDetected = value; } }
    }
}
