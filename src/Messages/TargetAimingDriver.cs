using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.TargetAiming;
using TorvaDor.Interfaces.TotalStation.TargetAiming;

namespace Messages
{
    /// <summary>
    /// TargetAiming functionality of the device.
    /// </summary>
    class TargetAimingDriver : SsiTargetAimingBase
    {
        private readonly VisionDriver _ssiTotalStationBase;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetAimingDriver"/> class.
        /// </summary>
        /// <param name="ssiTotalStationBase">Driver instance.</param>
        public TargetAimingDriver(VisionDriver ssiTotalStationBase)
        {
            _ssiTotalStationBase = ssiTotalStationBase;
        }

        /// <summary>
        /// Gets a list of supported parameter types.
        /// </summary>
        /// <returns>List of supported <see cref="TargetAimingParameterType"/> parameter types.</returns>
        /// <remarks>
        /// Use this method to check which kind of TargetAiming things this device is able to do.
        /// Or see <see cref="GetTargetAimingParameter"/>, and <see cref="SetTargetAimingParameter"/>.
        /// </remarks>
        public override IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes()
        {
            // Keep this list in step with the branches in Get, Set and CreateParameter, which
            // accept only this type.
            yield return TargetAimingParameterType.LostTargetFollowTime;
        }


        /// <summary>
        /// Sets the target aiming parameter of the device.
        /// </summary>
        /// <param name="parameter">A matching <see cref="ITargetAimingParameter"/>.</param>
        /// <remarks>
        /// Use the methods <see cref="ListSupportedParameterTypes"/>, and <see cref="CreateParameter"/>
        /// to determine the supported parameters and the needed interface class.
        /// </remarks>
        public override void SetTargetAimingParameter(ITargetAimingParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            // Only the lost-target follow time is settable here, matching
            // ListSupportedParameterTypes; any other parameter type is rejected with an
            // ArgumentException.
            if (parameter is ITargetAimingParameterLostTargetFollowTime lostTargetFollowTimeParameter)
            {
                SetLostTargetFollowTime(lostTargetFollowTimeParameter);
            }
            else
            {
                throw new ArgumentException("Invalid TargetAiming.", nameof(parameter));
            }
        }

        /// <summary>
        /// Gets the target aiming parameter of the device.
        /// </summary>
        /// <param name="parameterType">A supported <see cref="TargetAimingParameterType"/> parameter type.</param>
        /// <returns>A matching <see cref="ITargetAimingParameter"/> interface.</returns>
        /// <remarks>
        /// Use the methods <see cref="ListSupportedParameterTypes"/>, and <see cref="CreateParameter"/>
        /// to determine the supported parameters and the needed interface class.
        /// </remarks>
        public override ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameterType)
        {
            if (parameterType == TargetAimingParameterType.LostTargetFollowTime)
            {
                ITargetAimingParameterLostTargetFollowTime lostTargetFollowTimeParameter =
                    (ITargetAimingParameterLostTargetFollowTime) CreateParameter(parameterType);
                // CreateParameter fetches the device limits first, then the current value is read
                // in a separate busy-state operation.
                lostTargetFollowTimeParameter.LostTargetFollowTime = GetLostTargetFollowTime();
                return lostTargetFollowTimeParameter;
            }
            throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
        }
        /// <summary>
        /// Create target aiming parameter with supported parameter types.
        /// </summary>
        /// <param name="parameterType"><see cref="TargetAimingParameterType"/> parameter type.</param>
        /// <returns>A matching <see cref="ITargetAimingParameter"/> interface without any values.</returns>
        public override ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType)
        {
            if (parameterType == TargetAimingParameterType.LostTargetFollowTime)
            {
                // The returned parameter carries the device's own maximum and minimum follow time,
                // so each call to CreateParameter queries the device.
                double maxValue = _ssiTotalStationBase.Device.GetMaximumLostTargetFollowTime();
                double minValue = _ssiTotalStationBase.Device.GetMinimumLostTargetFollowTime();
                return new TargetAimingParameterLostTargetFollowTime(minValue, maxValue);
            }
            throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
        }

        private void SetLostTargetFollowTime(ITargetAimingParameter parameter)
        {
            // Stays 0.0 if the parameter's Type is not LostTargetFollowTime or the cast fails, so
            // a zero follow time is then sent to the device.
            double lostTargetTime = 0.0;
            
            if (parameter.Type == TargetAimingParameterType.LostTargetFollowTime)
            {
                if (parameter as ITargetAimingParameterLostTargetFollowTime is ITargetAimingParameterLostTargetFollowTime followTargetFollowParameter)
                {
                    lostTargetTime = followTargetFollowParameter.LostTargetFollowTime;
                }
            }

            // BeginOperation and ExitBusyState bracket the device call; the finally block always
            // leaves the busy state, even when the device call throws.
            _ssiTotalStationBase.BeginOperation("SetTargetLostScanTime");
            try
            {
                _ssiTotalStationBase.Device.SetPredictiveTrackingTime(lostTargetTime);
            }
            catch (Exception e)
            {
                // Device failures are logged and rethrown through the driver instead of escaping
                // raw; the busy state is still cleared by the finally block.
                _ssiTotalStationBase.LogAndThrowException(Logger.GetMethodName("DoSetTargetAiming"), e, "", "");
            }
            finally
            {
                _ssiTotalStationBase.ExitBusyState();
            }
        }
        private double GetLostTargetFollowTime()
        {
            // The value is returned from inside try, and finally still runs ExitBusyState before
            // the caller receives it.
            _ssiTotalStationBase.BeginOperation("GetTargetLostScanTime");
            try
            {
                return _ssiTotalStationBase.Device.GetPredictiveTrackingTime();
            }
            finally
            {
                _ssiTotalStationBase.ExitBusyState();
            }
        }
    }
}
