using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Edm timeout measurement parameter.
    /// </summary>
    public class MeasurementParameterEdmTimeout : IMeasurementParameterEdmTimeout
    {
        private int _edmTimeout;

        /// <summary>
        /// Create an edm timeout measurement parameter.
        /// </summary>
        /// <param name="edmTimeout">Edm timeout (cs - hundredths of a second) for the distance measurement.</param>
        /// <param name="edmTimeoutMinLimit">Minimum timeout (cs) applicable to the distance measurement.</param>
        /// <param name="edmTimeoutMaxLimit">Maximum timeout (cs) applicable to the distance measurement.</param>
        public MeasurementParameterEdmTimeout(int edmTimeout, int edmTimeoutMinLimit, int edmTimeoutMaxLimit)
        {
            // The limits are set before the timeout so that later writes through the property are
            // checked against them.
            EdmTimeoutMinLimit = edmTimeoutMinLimit;
            EdmTimeoutMaxLimit = edmTimeoutMaxLimit;
            // The constructor writes the field directly and skips the range check, so a starting
            // timeout outside the limits is stored without error. Only later writes through
            // EdmTimeout are checked.
            _edmTimeout = edmTimeout;
        }


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.EdmTimeout;

        /// <inheritdoc/>
        public virtual int EdmTimeout
        {
            get
            {
                return _edmTimeout;
            }
            set
            {
                // The timeout is in hundredths of a second, so a value of 500 means five seconds.
                // Both limits are inclusive.
                if (value > EdmTimeoutMaxLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterEdmTimeout),
                        $"Edm timeout ({value} m) must not be bigger than Edm timeout maximum ({EdmTimeoutMaxLimit} m).");
                }
                else if (value < EdmTimeoutMinLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterEdmTimeout),
                        $"Edm timeout ({value} m) must not be smaller than Edm timeout minimum ({EdmTimeoutMinLimit} m).");
                }
                else
                {
                    _edmTimeout = value;
                }
            }
        }

        /// <inheritdoc/>
        public int EdmTimeoutMinLimit { get; private set; }

        /// <inheritdoc/>
        public int EdmTimeoutMaxLimit { get; private set; }
    }
}
