/*
 * Exposes a camera device's focus controls through the servo-focus parameter model: a caller lists
 * the supported parameter types, gets a blank parameter from CreateParameter, fills it, and passes
 * it to SetParameter, or reads the current value with GetParameter. Each call is forwarded to the
 * device held by the shared VisionDriver. The focus mode is not read back from the device; the
 * driver keeps the last mode it set in a field and reports that. Distance and step moves mark the
 * focus state Active for the length of the device call.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.Interfaces.Vision.Camera;

namespace Messages
{
    class ServoFocusDriver : SsiServoFocusAdvancedBase
    {
        private readonly VisionDriver _driver;
        /// <summary>
        /// Last focus mode applied through SetParameter. A distance or step move also resets it to
        /// Alignment. GetParameter reports this value instead of querying the device.
        /// </summary>
        private FocusMode _focusMode;

        public ServoFocusDriver(VisionDriver driver)
        {
            _driver = driver;
            _focusMode = FocusMode.Alignment;
        }

        internal void UpdateServoFocusState(bool active)
        {
            ServoFocusState newState = active ? ServoFocusState.Active : ServoFocusState.Completed;
            // Assigns only when the state differs, so repeated reports of the same state leave the
            // property untouched.
            if (ServoFocusState != newState)
            {
                ServoFocusState = newState;
            }
        }

        public override IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes()
        {
            yield return ServoFocusParameterType.FocusMode;
            yield return ServoFocusParameterType.DistanceMeters;
            yield return ServoFocusParameterType.PositionSteps;
        }

        public override IServoFocusAdvancedParameter CreateParameter(ServoFocusParameterType type)
        {
            switch (type)
            {
                case ServoFocusParameterType.FocusMode:
                    // Offers Alignment and Focus as choices, with Focus as the default.
                    // GetParameter overwrites that default with the tracked mode.
                    return new ServoFocusParameterFocusMode(new[] { FocusMode.Alignment, FocusMode.Focus }, FocusMode.Focus);

                case ServoFocusParameterType.DistanceMeters:
                    return new ServoFocusDistanceMeters(0);

                case ServoFocusParameterType.PositionSteps:
                    // Reads ActiveScanCount and FrameHeight from the device, so even creating a
                    // blank parameter touches the device.
                    return new ServoFocusPositionSteps(0, _driver.Device.ActiveScanCount, _driver.Device.FrameHeight);

                default:
                    throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported");
            }
        }

        public override void SetParameter(IServoFocusAdvancedParameter parameter)
        {
            // Runs before the null check, so a disconnected driver fails here even when the
            // argument is null.
            _driver.EnsureConnected();

            if (null == parameter)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            // Interfaces are tested in order: focus mode, then distance, then steps. A parameter
            // that implements several of them is handled only as the first one that matches.
            var parameterFocusMode = parameter as IServoFocusAdvancedParameterFocusMode;
            if (null != parameterFocusMode)
            {
                // Alignment maps to Value1, and every other mode maps to Value2.
                _driver.Device.SetFocusMode(parameterFocusMode.Mode == FocusMode.Alignment ? FocusMode2.Value1 : FocusMode2.Value2, default(CameraInformation), CameraController.RouteMode.Alternate);
                // Runs only after the device call returns, so a device failure leaves the tracked
                // mode unchanged.
                _focusMode = parameterFocusMode.Mode;
                return;
            }

            var parameterDistanceMeters = parameter as IServoFocusAdvancedParameterDistanceMeters;
            if (null != parameterDistanceMeters)
            {
                try
                {
                    // The state is Active only during the device call. The finally block returns
                    // it to Completed even when the call throws, but the focus mode is reset only
                    // when the call succeeds.
                    ServoFocusState = ServoFocusState.Active;
                    _driver.Device.SetDigitalZoom(parameterDistanceMeters.DistanceMeters, default(CameraInformation));
                    _focusMode = FocusMode.Alignment;
                }
                finally
                {
                    ServoFocusState = ServoFocusState.Completed;
                }
                return;
            }

            var parameterPositionSteps = parameter as IServoFocusAdvancedParameterPositionSteps;
            if (null != parameterPositionSteps)
            {
                try
                {
                    ServoFocusState = ServoFocusState.Active;
                    _driver.Device.MoveStepperTo(parameterPositionSteps.PositionSteps);
                    _focusMode = FocusMode.Alignment;
                }
                finally
                {
                    ServoFocusState = ServoFocusState.Completed;
                }
                return;
            }

            // Reached when the parameter matches none of the three interfaces.
            throw new ArgumentException("Invalid IServoFocusAdvancedParameter.", nameof(parameter));
        }

        public override IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType type)
        {
            _driver.EnsureConnected();

            switch (type)
            {
                case ServoFocusParameterType.FocusMode:
                    // Builds through CreateParameter so the returned object carries the same
                    // choices and limits as a blank parameter. Only the value is then filled in.
                    IServoFocusAdvancedParameterFocusMode focusMode = (IServoFocusAdvancedParameterFocusMode)CreateParameter(type);
                    focusMode.Mode = _focusMode;
                    return focusMode;

                case ServoFocusParameterType.DistanceMeters:
                    IServoFocusAdvancedParameterDistanceMeters distanceMeters = (IServoFocusAdvancedParameterDistanceMeters)CreateParameter(type);
                    _driver.Device.GetStepperDistance(out double distance);
                    distanceMeters.DistanceMeters = distance;
                    return distanceMeters;

                case ServoFocusParameterType.PositionSteps:
                    IServoFocusAdvancedParameterPositionSteps positionSteps = (IServoFocusAdvancedParameterPositionSteps)CreateParameter(type);
                    _driver.Device.GetStepperPosition(out int steps);
                    positionSteps.PositionSteps = steps;
                    return positionSteps;

                default:
                    throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
            }
        }
    }
}
