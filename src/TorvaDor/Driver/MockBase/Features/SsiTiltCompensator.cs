using System.Diagnostics.CodeAnalysis;

namespace TorvaDor.Driver.MockBase.Features
{
    /// <summary>
    ///     Represents the functionality to use or manage a total tilt measuring compensator.
    /// </summary>
    public class SsiTiltCompensator : TorvaDor.DriverCommon.Interfaces.Tilt.SsiTiltCompensatorBase
    {
        private readonly MockSensorBase _sensor;
        private bool _isEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="SsiTiltCompensator"/> class.
        /// </summary>
        /// <param name="sensor">The associated sensor instance.</param>
        public SsiTiltCompensator(MockSensorBase sensor)
        {
            _sensor = sensor;
            // The compensator starts disabled until EnableCompensator succeeds.
            _isEnabled = false;
        }

        /// <inheritdoc/>
        public override bool IsCompensatorEnabled
        {
            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Exception details are a method and NOT a Property.")]
            get
            {
                // Errors the sensor is set to produce are raised before the state is read, so a
                // faulted sensor never reports a compensator state.
                _sensor.ThrowSensorErrors();
                return _isEnabled;
            }
        }

        /// <inheritdoc/>
        public override void EnableCompensator()
        {
            // Errors are raised before the flag changes, so a failed call leaves the compensator
            // state as it was.
            _sensor.ThrowSensorErrors();
            _isEnabled = true;
        }

        /// <inheritdoc/>
        public override void DisableCompensator()
        {
            _sensor.ThrowSensorErrors();
            _isEnabled = false;
        }
    }
}
