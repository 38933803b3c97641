/*
 * Exception for a measurement rejected by the instrument. It keeps the rejected observations and
 * four reason flags, and it builds its message from the flags that are set.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    public class InvalidMeasurementException : SsiException
    {
        /// <summary>
        /// The base message is built before the body runs, by a static helper, since a base
        /// constructor argument cannot use instance state. The flags and the measurement are then
        /// copied into properties callers can inspect.
        /// </summary>
        public InvalidMeasurementException(IObservationContainer measurement, bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance, bool multipleReflectiveObjectsDetected)
            : base(string.Format("Measurement is not valid ({0})",GetExceptionMessage(isTiltOutOfRange, isStdDevNotReached, isWrongTargetDistance, multipleReflectiveObjectsDetected)))
        {
            this.Measurement = measurement;
            this.IsTiltOutOfRange = isTiltOutOfRange;
            this.IsStdDevNotReached = isStdDevNotReached;
            this.IsWrongTargetDistance = isWrongTargetDistance;
            this.MultipleReflectiveObjectsDetected = multipleReflectiveObjectsDetected;
        }

        /// <summary>
        /// A measurement that is not valid for no reason the flags name.
        /// </summary>
        public InvalidMeasurementException(IObservationContainer measurement)
            : this(measurement, false, false, false, false)
        {
        }

        /// <summary>
        /// Collects one fixed text per true flag, always in the order tilt, standard deviation,
        /// distance, multiple reflections, whatever order the caller thinks of them. For example,
        /// tilt and multiple-reflection set gives "Measurement is not valid (Tilt is out of
        /// range;Multiple reflective objects detected)".
        /// </summary>
        private static string GetExceptionMessage(bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance, bool multipleReflectiveObjectsDetected)
        {
            List<string> reasons = new List<string>();

            if (isTiltOutOfRange)
            {
                reasons.Add("Tilt is out of range");
            }
            if (isStdDevNotReached)
            {
                reasons.Add("Standard deviation is not reached");
            }
            if (isWrongTargetDistance)
            {
                reasons.Add("Wrong target distance");
            }
            if (multipleReflectiveObjectsDetected)
            {
                reasons.Add("Multiple reflective objects detected");
            }

            // The reasons are joined with a bare semicolon and no space. With no flag set, nothing
            // appears between the parentheses of the outer message.
            return string.Join(";", reasons.ToArray());
        }

        private bool isTiltOutOfRange;
        public bool IsTiltOutOfRange { get { return isTiltOutOfRange; } private set { isTiltOutOfRange = value; } }

        private bool isStdDevNotReached;
        public bool IsStdDevNotReached { get { return isStdDevNotReached; } private set { isStdDevNotReached = value; } }

        private bool isWrongTargetDistance;
        public bool IsWrongTargetDistance { get { return isWrongTargetDistance; } private set { isWrongTargetDistance = value; } }

        private bool multipleReflectiveObjectsDetected;
        public bool MultipleReflectiveObjectsDetected { get { return multipleReflectiveObjectsDetected; } private set { multipleReflectiveObjectsDetected = value; } }

        private IObservationContainer measurement;
        public IObservationContainer Measurement { get { return measurement; } private set { measurement = value; } }
    }
}
