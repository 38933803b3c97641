using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Directional precision measurement parameter.
    /// </summary>
    public class MeasurementParameterDirectionalPrecision : IMeasurementParameterDirectionalPrecision
    {
        private double _standardDeviation;

        /// <summary>
        /// Create a Directional Precision measurement parameter.
        /// </summary>
        /// <param name="standardDeviation">Standard deviation (m) for the angle.</param>
        /// <param name="standardDeviationMinLimit">Minimum standard deviation (m) applicable to the angle.</param>
        /// <param name="standardDeviationMaxLimit">Maximum standard deviation (m) applicable to the angle.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Throws when the standard deviation is outside the defined limits.</exception>
        public MeasurementParameterDirectionalPrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits are assigned before the standard deviation because the property setter
            // checks against them; setting the value first would compare it with limits of zero.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            // This goes through the setter, so a value outside the limits throws
            // ArgumentOutOfRangeException from the constructor.
            StandardDeviation = standardDeviation;
        }


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.DirectionalPrecision;

        /// <inheritdoc/>
        public double StandardDeviation
        {
            get
            {
                return _standardDeviation;
            }
            set
            {
                // Both limits are inclusive: a value equal to the minimum or maximum is accepted.
                // If the minimum is above the maximum, every value throws.
                if (value > StandardDeviationMaxLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterDirectionalPrecision),
                        $"Standard deviation ({value} m) must not be bigger than standard deviation maximum ({StandardDeviationMaxLimit} m).");
                }

                if (value < StandardDeviationMinLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterDirectionalPrecision),
                        $"Standard deviation ({value} m) must not be smaller than standard deviation minimum ({StandardDeviationMinLimit} m).");
                }
                else
                {
                    // The field changes only when both checks pass, so a rejected value leaves the
                    // previous one in place.
                    _standardDeviation = value;
                }
            }
        }

        /// <inheritdoc/>
        public double StandardDeviationMinLimit { get; private set; }

        /// <inheritdoc/>
        public double StandardDeviationMaxLimit { get; private set; }
    }
}
