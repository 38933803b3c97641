/*
 * Translates the generic target-aiming API to the station's SSI target-aiming proxy. It handles
 * two parameter kinds, lost-target follow time and knob speed, and converts public and proxy enum
 * values through the nested ParameterTypeMap and KnobSpeedMap tables. Setting a value reads the
 * device's current proxy parameter, changes one field and writes it back. Getting a value starts
 * from a CreateParameter default and overwrites it with the device value. Get and set share one
 * lock, and each of them checks the connection before touching the device.
 */
namespace CalibrationBridge
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.TargetAiming;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.TargetAiming;

    internal class TargetAimingAdapter : SsiTargetAimingBase
    {
        private readonly ProxyTotalStation _sensor;
        private readonly ISsiTargetAimingProxy _targetAimingProxy;
        private readonly object _targetAimingMutex = new object();

        /// <summary>
        /// The connection is checked before the target-aiming proxy is obtained, so a disconnected
        /// sensor never yields an adapter.
        /// </summary>
        public TargetAimingAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy ssiInterfaceProxy)
        {
            _sensor = sensor;
            if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new global::TorvaDor.NotConnectedException();
            }
            _targetAimingProxy = ISsiTargetAimingProxy.getTargetAiming(ssiInterfaceProxy);
        }

        /// <summary>
        /// Because this is an iterator, neither the connection check nor the proxy call runs until
        /// the caller starts enumerating. A disconnected station therefore throws on the first
        /// MoveNext, not on this call.
        /// </summary>
        public override IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes()
        {
            if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new global::TorvaDor.NotConnectedException();
            }
            foreach (TargetAimingParameterTypeProxy parameterType in _targetAimingProxy.listSupportedParameterTypes())
            {
                yield return MappingTable<ParameterTypeMap, TargetAimingParameterType, TargetAimingParameterTypeProxy>.Map.MapValueToKey(parameterType);
            }
        }

        public override void SetTargetAimingParameter(ITargetAimingParameter parameter)
        {
            // The lock stops the read-modify-write of a proxy parameter from interleaving with
            // another set or a get on the same adapter.
            lock (_targetAimingMutex)
            {
                if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
                {
                    throw new global::TorvaDor.NotConnectedException();
                }
                // The null check follows the connection check, so a null argument on a
                // disconnected station surfaces as NotConnectedException.
                if (parameter == null)
                {
                    throw new ArgumentNullException("parameter");
                }
                // Follow time is tested first; anything that is not a follow-time parameter must
                // be a knob-speed parameter, or it is rejected below.
                ITargetAimingParameterLostTargetFollowTime followTime = parameter as ITargetAimingParameterLostTargetFollowTime;
                if (followTime != null)
                {
                    // The device's current proxy parameter is fetched, only its follow time is
                    // changed, and the same object is sent back.
                    ITargetAimingParameterLostTargetFollowTimeProxy targetAimingParameterLostTargetFollowTime = ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(_targetAimingProxy.getTargetAimingParameter(TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime));
                    targetAimingParameterLostTargetFollowTime.setLostTargetFollowTime(followTime.LostTargetFollowTime);
                    _targetAimingProxy.setTargetAimingParameter(targetAimingParameterLostTargetFollowTime);
                }
                else
                {
                    ITargetAimingParameterKnobSpeed speed = parameter as ITargetAimingParameterKnobSpeed;
                    if (speed == null)
                    {
                        throw new ArgumentException("Invalid TargetAiming.", "parameter");
                    }
                    ITargetAimingParameterKnobSpeedProxy targetAimingParameterKnobSpeed = ITargetAimingParameterProxy.getTargetAimingParameterKnobSpeed(_targetAimingProxy.getTargetAimingParameter(TargetAimingParameterTypeProxy.TAPT_KnobSpeed));
                    targetAimingParameterKnobSpeed.setKnobSpeedMode(MappingTable<KnobSpeedMap, KnobSpeedMode, KnobSpeedModeProxy>.Map.MapKeyToValue(speed.KnobSpeed));
                    _targetAimingProxy.setTargetAimingParameter(targetAimingParameterKnobSpeed);
                }
            }
        }

        public override ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType type)
        {
            lock (_targetAimingMutex)
            {
                if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
                {
                    throw new global::TorvaDor.NotConnectedException();
                }
                // CreateParameter supplies the typed object with its default and limit, and it is
                // then filled with the value the device reports. For follow time, the created
                // maximum of 10.0 is kept and only the current time is replaced.
                if (type == TargetAimingParameterType.LostTargetFollowTime)
                {
                    ITargetAimingParameterLostTargetFollowTime time = (ITargetAimingParameterLostTargetFollowTime) CreateParameter(type);
                    ITargetAimingParameterLostTargetFollowTimeProxy targetAimingParameterLostTargetFollowTime = ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(_targetAimingProxy.getTargetAimingParameter(TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime));
                    time.LostTargetFollowTime = targetAimingParameterLostTargetFollowTime.getLostTargetFollowTime();
                    return time;
                }
                // Only LostTargetFollowTime and KnobSpeed are served; any other type throws before
                // the device is queried.
                if (TargetAimingParameterType.KnobSpeed != type)
                {
                    throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
                }
                ITargetAimingParameterKnobSpeed speed = (ITargetAimingParameterKnobSpeed) CreateParameter(type);
                ITargetAimingParameterKnobSpeedProxy targetAimingParameterKnobSpeed = ITargetAimingParameterProxy.getTargetAimingParameterKnobSpeed(_targetAimingProxy.getTargetAimingParameter(TargetAimingParameterTypeProxy.TAPT_KnobSpeed));
                speed.KnobSpeed = MappingTable<KnobSpeedMap, KnobSpeedMode, KnobSpeedModeProxy>.Map.MapValueToKey(targetAimingParameterKnobSpeed.getKnobSpeedMode());
                return speed;
            }
        }

        /// <summary>
        /// Builds a default parameter without touching the device, so it needs no connection and
        /// takes no lock. Follow time starts at 0.0 with a maximum of 10.0, and knob speed starts
        /// at Normal. Other types throw ArgumentException.
        /// </summary>
        public override ITargetAimingParameter CreateParameter(TargetAimingParameterType type)
        {
            if (type == TargetAimingParameterType.LostTargetFollowTime)
            {
                double lostTargetFollowTime = 0.0;
                double maxLostTargetFollowTime = 10.0;
                return new TargetAimingParameterLostTargetFollowTime(lostTargetFollowTime, maxLostTargetFollowTime);
            }
            if (TargetAimingParameterType.KnobSpeed != type)
            {
                throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported");
            }
            return new TargetAimingParameterKnobSpeed(KnobSpeedMode.Normal);
        }

        /// <summary>
        /// Pairs the two supported public parameter types with their proxy types, used when listing
        /// what the station supports.
        /// </summary>
        private class ParameterTypeMap : MappingTable<ParameterTypeMap, TargetAimingParameterType, TargetAimingParameterTypeProxy>
        {
            public ParameterTypeMap()
            {
            }

            protected override void Fill()
            {
                this.Add(TargetAimingParameterType.LostTargetFollowTime, TargetAimingParameterTypeProxy.TAPT_LostTargetFollowTime);
                this.Add(TargetAimingParameterType.KnobSpeed, TargetAimingParameterTypeProxy.TAPT_KnobSpeed);
            }
        }

        /// <summary>
        /// Pairs the two knob-speed modes in both directions, used for writing in
        /// SetTargetAimingParameter and for reading in GetTargetAimingParameter.
        /// </summary>
        private class KnobSpeedMap : MappingTable<KnobSpeedMap, KnobSpeedMode, KnobSpeedModeProxy>
        {
            public KnobSpeedMap()
            {
            }

            protected override void Fill()
            {
                this.Add(KnobSpeedMode.Normal, KnobSpeedModeProxy.KSM_Normal);
                this.Add(KnobSpeedMode.ConstantSpeed, KnobSpeedModeProxy.KSM_ConstantSpeed);
            }
        }
    }
}
