/*
 * Exposes the sensor's service information as a sequence of typed info objects for
 * SsiServiceInfoBase, reading each item from the driver's service-info proxy. The constructor
 * checks that the total station is connected and obtains the service-info proxy once. The
 * ServiceInfos getter checks the connection again, then queries seven info types in a fixed order
 * and converts the raw numbers into dates and time spans. Any type the driver returns nothing for
 * is left out of the sequence.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.ServiceInfo;
using TorvaDor.DriverCommon.Interfaces.TotalStation.ServiceInfo;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.ServiceInfo;

namespace CalibrationBridge
{
    class ServiceInfoAdapter : SsiServiceInfoBase
    {
        /// <summary>
        /// Used only for the connection-state checks.
        /// </summary>
        private readonly ProxyTotalStation _sensor;
        private readonly ISsiServiceInfoProxy _driverServiceInfo;

        public ServiceInfoAdapter(ProxyTotalStation totalStation, ISsiInterfaceProxy sensorProxy)
        {
            _sensor = totalStation;

            // Fails before touching the sensor proxy when not connected, so no adapter exists for
            // a disconnected station.
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            _driverServiceInfo = ISsiServiceInfoProxy.getSsiServiceInfo(sensorProxy);
        }

        /// <summary>
        /// An iterator: none of this body, including the connection check, runs until the caller
        /// starts enumerating, and each new enumeration repeats every driver query.
        /// </summary>
        protected override IEnumerable<IServiceInfo> ServiceInfos
        {
            get
            {
                if (_sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                IServiceRequiredInfoProxy serviceRequiredInfoProxy;
                // The generic info object is narrowed to the specific type; a null result means
                // this entry is skipped.
                serviceRequiredInfoProxy = IServiceInfoProxy.getServiceRequiredInfo(_driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_ServiceRequiredInfo));
                if (serviceRequiredInfoProxy != null)
                {                    
                    yield return new ServiceRequiredInfo {Value = serviceRequiredInfoProxy.getValue()};
                }

                INextServiceDateInfoProxy nextServiceDateInfoProxy =
                    IServiceInfoProxy.getNextServiceDateInfo(
                        _driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_NextServiceDate));
                if (nextServiceDateInfoProxy != null)
                {
                    // The value counts seconds from 1970-01-01. This DateTime has unspecified
                    // kind, which ToLocalTime treats as UTC, so 86400 gives 1970-01-02 00:00 UTC
                    // shown in local time.
                    DateTime epoch = new DateTime(1970, 01, 01);
                    DateTime time = epoch.AddSeconds(nextServiceDateInfoProxy.getValue()).ToLocalTime();

                    yield return new NextServiceDateInfo {Value = time};
                }

                IRuntimeInfoProxy runtimeInfoProxy =
                    IServiceInfoProxy.getRuntimeInfo(_driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_RuntimeInfo));
                if (runtimeInfoProxy != null)
                {
                    // The raw value is seconds: 3600 becomes one hour.
                    yield return new RuntimeInfo {Value = new TimeSpan(0, 0, runtimeInfoProxy.getValue())};
                }

                IRuntimeLeftInfoProxy runtimeLeftInfoProxy =
                    IServiceInfoProxy.getRuntimeLeftInfo(
                        _driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_RuntimeLeftInfo));
                if (runtimeLeftInfoProxy != null)
                {
                    // Unlike the other durations, this value is hours: 5 becomes a five-hour
                    // TimeSpan.
                    yield return new RuntimeLeftInfo {Value = new TimeSpan(runtimeLeftInfoProxy.getValue(), 0, 0)};
                }

                ILaserNeedsServiceInfoProxy laserNeedsServiceInfoProxy =
                    IServiceInfoProxy.getLaserNeedsServiceInfo(
                        _driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_LaserNeedsService));
                if (laserNeedsServiceInfoProxy != null)
                {
                    yield return
                        new LaserNeedsServiceInfo(laserNeedsServiceInfoProxy.getValue());
                }

                ILaserLowPowerRuntimeInfoProxy laserLowPowerRuntimeInfoProxy =
                    IServiceInfoProxy.getLaserLowPowerRuntimeInfo(
                        _driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_LaserLowPowerRuntime));
                if (laserLowPowerRuntimeInfoProxy != null)
                {
                    // Both laser runtimes are seconds, like the overall runtime: 90 becomes one
                    // minute thirty seconds.
                    yield return
                        new LaserLowPowerRuntimeInfo(new TimeSpan(0, 0, laserLowPowerRuntimeInfoProxy.getValue()));
                }

                ILaserHighPowerRuntimeInfoProxy laserHighPowerRuntimeInfoProxy =
                    IServiceInfoProxy.getLaserHighPowerRuntimeInfo(
                        _driverServiceInfo.getInfo(ServiceInfoTypeProxy.SIT_LaserHighPowerRuntime));
                if (laserHighPowerRuntimeInfoProxy != null)
                {
                    yield return
                        new LaserHighPowerRuntimeInfo(new TimeSpan(0, 0, laserHighPowerRuntimeInfoProxy.getValue()));
                }
            }
        }
    }
}
