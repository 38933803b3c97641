using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.Servo;
using TorvaDor.Interfaces.Servo;

namespace TorvaDor.Driver.MockBase.Features
{
    /// <summary>
    /// This class implements the SsiServoBase.
    /// </summary>
    public class SsiServo : SsiServoBase
    {
        private readonly MockSensorBase _sensor;
        private bool _cancelRequested;

        /// <summary>
        /// Constructor
        /// </summary>
        public SsiServo(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Creates an ITurnToFeature for you to configure before initiating the TurnTo.
        /// </summary>
        /// <param name="turnToFeatureType">The TurnToFeatureType.</param>
        /// <returns>The configurable ITurnToFeature.</returns>
        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            // No feature types are listed as supported, so every request is refused.
            throw new ArgumentException(@"Turn to feature type is not supported.", @"Turn to feature type");
        }

        /// <summary>
        /// Turns the sensor to the position described in the given ITurnToParameter.
        /// </summary>
        /// <param name="parameter">The ITurnToParameter.</param>
        /// <exception cref="NotSupportedModeException">Motorized mode.</exception>
        /// <exception cref="NotSupportedModeException">Driver mode.</exception>
        /// <exception cref="System.ArgumentException">Turn to settings.</exception>
        /// <exception cref="System.ArgumentNullException">Parameter.</exception>
        public override void TurnTo(ITurnToParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(@"Parameter");
            }

            TurnTo(new TurnToSettings(parameter));
        }

        /// <summary>
        /// Turns the sensor to the position described in the given ITurnToParameter in TurnToSettings.
        /// </summary>
        /// <param name="turnToSettings">The TurnToSettings which contains the ITurnToParameter.</param>
        /// <exception cref="NotSupportedModeException">Motorized mode.</exception>
        /// <exception cref="NotSupportedModeException">Driver mode.</exception>
        /// <exception cref="System.ArgumentNullException">Turn to settings.</exception>
        public override void TurnTo(TurnToSettings turnToSettings)
        {
            // The flag is cleared before validation, so a cancel left over from an earlier turn
            // never stops this one, even if this call then throws.
            _cancelRequested = false;

            if (turnToSettings == null)
            {
                throw new ArgumentNullException(@"Turn to settings.");
            }

            // Sensor errors are raised before the state becomes Active, so a failed call never
            // shows the servo as turning.
            _sensor.ThrowSensorErrors();

            try
            {
                TurnToState = TurnToState.Active;

                switch (turnToSettings.Parameter)
                {
                    // The simulator polls CancelTurnToCalled during the turn; a CancelTurnTo from
                    // another caller sets the flag it reads.
                    case ITurnToParameterAngle x: _sensor.Simulator.TurnTo(x.Angles, CancelTurnToCalled); break;
                    // Only angle parameters are handled; any other type throws here, and the
                    // finally block still returns the state to Idle.
                    default: throw new ArgumentException("Unsupported ITurnToParameter.", "Turn to settings");
                }
            }
            finally
            {
                // Runs on success, cancel and exception alike, so CancelTurnTo afterwards always
                // sees Idle and throws.
                TurnToState = TurnToState.Idle;
            }
        }

        /// <summary>
        /// Cancels a turn in progress.
        /// </summary>
        /// <exception cref="NotSupportedModeException">Motorized mode.</exception>
        /// <exception cref="NotSupportedModeException">Driver mode.</exception>
        public override void CancelTurnTo()
        {
            _sensor.ThrowSensorErrors(true);

            // Cancelling is allowed only while a turn is running; a cancel with nothing to stop is
            // refused rather than stored.
            if (TurnToState == TurnToState.Idle)
            {
                throw new NotSupportedModeException("Sensor is not turning.");
            }

            // This flag is the only cancel signal; a plain bool with no lock relies on the
            // simulator re-reading it between steps.
            _cancelRequested = true;
        }

        /// <summary>
        /// Lists all ITurnToParameterTypes supported by this driver.
        /// </summary>
        /// <returns>The list of supported ITurnToParameterTypes.</returns>
        public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            yield return TurnToParameterType.Angle;
        }

        /// <summary>
        /// Lists all ITurnToFeatureTypes supported by this driver with the given ITurnToParameterType.
        /// Some ITurnToParameterTypes may not be compatible with certain ITurnToFeatureTypes
        /// and in that case an empty enumeration will be returned.
        /// </summary>
        /// <param name="turnToParameterType">The ITurnToParameterType.</param>
        /// <returns>The list of compatible ITurnToFeatureTypes.</returns>
        public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType) =>
            Enumerable.Empty<TurnToFeatureType>();

        /// <summary>
        /// Creates an ITurnToParameter for you to configure before initiating the TurnTo.
        /// </summary>
        /// <param name="turnToParameterType">The ITurnToParameterType.</param>
        /// <exception cref="System.ArgumentException">Unsupported turn to parameter type;turn to parameter type.</exception>
        /// <returns>The configurable ITurnToParameter.</returns>
        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            if (turnToParameterType != TurnToParameterType.Angle)
            {
                throw new ArgumentException(@"Unsupported turn to parameter.",
                    @"turn to parameter type");
            }

            // A fresh angle parameter with preset values of 0, pi, pi and 2*pi for the caller to
            // adjust before TurnTo.
            return new TurnToParameterAngle(0, Math.PI, Math.PI, 2 * Math.PI);
        }

        private bool CancelTurnToCalled()
        {
            return _cancelRequested;
        }
    }
}
