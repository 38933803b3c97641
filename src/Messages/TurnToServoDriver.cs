/*
 * Drives the instrument's turning motion through the servo turn-to interface by forwarding angle
 * requests to the device held by the shared VisionDriver. Both TurnTo overloads validate their
 * input and then run DoTurnTo. DoTurnTo marks the driver busy, sets TurnToState to Active,
 * dispatches on the parameter type, and always restores Completed and leaves the busy state
 * afterward. Turn-to features are not offered: no feature types are listed, and
 * CreateTurnToFeature always throws.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Servo;
using TorvaDor.Interfaces.Servo;

namespace Messages
{
    class TurnToServoDriver : SsiServoBase
    {
        private readonly VisionDriver _driver;

        public TurnToServoDriver(VisionDriver driver)
        {
            _driver = driver;
        }

        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            throw new ArgumentException(
                    "CreateTurnToFeature is not supported.", nameof(turnToFeatureType));
        }

        public override void TurnTo(ITurnToParameter parameter)
        {
            if (null == parameter)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            DoTurnTo(parameter);
        }

        internal void UpdateTurnToState(bool active)
        {
            TurnToState newState = active ? TurnToState.Active : TurnToState.Completed;
            // Assigns only on a real change, so repeated reports of the same state leave the
            // property alone.
            if (TurnToState != newState)
            {
                TurnToState = newState;
            }
        }

        public override void TurnTo(TurnToSettings turnToSettings)
        {
            if (null == turnToSettings)
            {
                throw new ArgumentNullException(nameof(turnToSettings));
            }

            ITurnToParameter parameter = turnToSettings.Parameter;
            // This is false when Parameter is null. A settings object without a parameter
            // therefore throws ArgumentException rather than failing later with a null
            // dereference.
            if (parameter is ITurnToParameter)
            {
                DoTurnTo(parameter);
            }
            else
            {
                throw new ArgumentException("Unsupported ITurnToParameter.", nameof(turnToSettings));
            }
        }

        public override void CancelTurnTo()
        {
            _driver.EnsureConnected();
            // Does not change TurnToState itself.
            _driver.Device.StopPositioning();
        }

        private void DoTurnTo(ITurnToParameter parameter)
        {
            // Called outside the try block. If BeginOperation throws, the finally block does not
            // run, so neither ExitBusyState nor the state reset happens.
            _driver.BeginOperation(nameof(TurnTo));

            try
            {
                TurnToState = TurnToState.Active;
                // Each case casts by the declared Type. A parameter whose Type does not match its
                // actual interface throws an invalid cast, which the catch block handles like any
                // device error.
                switch (parameter.Type)
                {
                    case TurnToParameterType.Angle:
                        _driver.Device.SetSphericalAngles(((ITurnToParameterAngle)parameter).Angles);
                        break;
                    case TurnToParameterType.HorizontalAngle:
                        _driver.Device.SetVerticalAngle(((ITurnToParameterHorizontalAngle)parameter).HorizontalAngle);
                        break;
                    case TurnToParameterType.VerticalAngle:
                        _driver.Device.SetHorizontalAngle(((ITurnToParameterVerticalAngle)parameter).VerticalAngle);
                        break;
                    default:
                        throw new ArgumentException("Unsupported ITurnToParameter.", nameof(parameter));
                }
            }
            catch (Exception ex)
            {
                // Every failure from the switch, including the unsupported-type exception, is
                // routed through the driver's logging call before the finally block runs.
                _driver.LogAndThrowException(Logger.GetMethodName("DoTurnTo"), ex, "");
            }
            finally
            {
                // Always runs after the try, so TurnToState returns to Completed and the busy
                // state is released whether the move succeeded or failed.
                TurnToState = TurnToState.Completed;
                _driver.ExitBusyState();
            }
        }

        public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            yield return TurnToParameterType.Angle;
            yield return TurnToParameterType.HorizontalAngle;
            yield return TurnToParameterType.VerticalAngle;
        }

        public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
        {
            // Yields an empty sequence for every parameter type, matching CreateTurnToFeature,
            // which always throws.
            yield break;
        }

        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            switch (turnToParameterType)
            {
                case TurnToParameterType.Angle:
                    // The Angle and VerticalAngle parameters are built from four values read from
                    // the device. HorizontalAngle takes no device values.
                    return new TurnToParameterAngle(_driver.Device.FocalLengthY,
                                                     _driver.Device.FocalLengthX,
                                                     _driver.Device.AzimuthStep,
                                                     _driver.Device.DistortionK1);

                case TurnToParameterType.HorizontalAngle:
                    return new TurnToParameterHorizontalAngle();

                case TurnToParameterType.VerticalAngle:
                    return new TurnToParameterVerticalAngle(_driver.Device.FocalLengthY,
                                                            _driver.Device.FocalLengthX,
                                                            _driver.Device.AzimuthStep,
                                                            _driver.Device.DistortionK1);

                default:
                    throw new ArgumentException("Unknown parameter type.", nameof(turnToParameterType));
            }
        }
    }
}
