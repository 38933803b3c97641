/*
 * Holds a distance standard deviation together with the minimum and maximum it may take, and
 * rejects any later assignment outside that range by throwing ArgumentOutOfRangeException. The
 * limits are fixed at construction and only readable afterwards, so every assignment through the
 * property is checked against the same pair.
 */
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance precision measurement parameter.
    /// </summary>
    public class MeasurementParameterDistancePrecision : IMeasurementParameterDistancePrecision
    {
        /// <summary>
        /// Backing value for StandardDeviation, in metres; the constructor writes it directly,
        /// while the setter writes it only after both limit checks pass.
        /// </summary>
        private double _standardDeviation;

        /// <summary>
        /// Create a Distance Precision measurement parameter.
        /// </summary>
        /// <param name="standardDeviation">Standard deviation (m) for the distance.</param>
        /// <param name="standardDeviationMinLimit">Minimum standard deviation (m) applicable to the distance.</param>
        /// <param name="standardDeviationMaxLimit">Maximum standard deviation (m) applicable to the distance.</param>
        public MeasurementParameterDistancePrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits can only be set here, because their setters are private.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            _standardDeviation = standardDeviation;
        }


        /// <inheritdoc/>
        public MeasurementParameterType Type => MeasurementParameterType.DistancePrecision;

        /// <inheritdoc/>
        public virtual double StandardDeviation
        {
            get
            {
                return _standardDeviation;
            }
            set
            {
                // Both bounds are inclusive. With limits 0.001 and 0.01, a value of 0.01 is
                // stored, 0.011 throws here and 0.0005 throws in the next branch, and a rejected
                // value leaves the previous one in place.
                if (value > StandardDeviationMaxLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterDistancePrecision),
                        $"Standard deviation ({value} m) must not be bigger than standard deviation maximum ({StandardDeviationMaxLimit} m).");
                }
                else if (value < StandardDeviationMinLimit)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(MeasurementParameterDistancePrecision),
                        $"Standard deviation ({value} m) must not be smaller than standard deviation minimum ({StandardDeviationMinLimit} m).");
                }
                else
                {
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
