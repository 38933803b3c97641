/*
 * Drives the total station's joystick turning through the SSI joystick interface. CreateTurn asks
 * the device for a turn descriptor and wraps it as a preset-direction or variable-direction turn.
 * The caller then adjusts that turn's speeds or preset, and StartJoystick hands the wrapped proxy
 * back to the device until StopJoystick is called. Enum values cross between the public and proxy
 * types through the private mapping tables. Turning-state changes reach subscribers through a
 * listener container and TurningStateChangedListener. The constructor and the four turn methods
 * throw NotConnectedException when the sensor is not connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Joystick;

namespace CalibrationBridge
{
    internal class JoystickSensor : SsiJoystickBase
    {
        private readonly ProxyTotalStation _sensor;
        private readonly ISsiJoystickProxy _itf;

        private readonly ListenerBridgeContainer<TurningStateChangedEventArgs, TurningStateChangedListener> _turningStateChangedListeners;
        /// <summary>
        /// Holds the proxy of the turn passed to the last StartJoystick. StopJoystick sets it back
        /// to null after the device stop call.
        /// </summary>
        private IJoystickTurnProxy _proxyObject;

        public JoystickSensor(ProxyTotalStation sensor, ISsiInterfaceProxy itf)
        {
            _sensor = sensor;
            // The connection is checked before getSsiJoystick is called, so a JoystickSensor can
            // only be constructed while the sensor is connected.
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            _itf = ISsiJoystickProxy.getSsiJoystick(itf);

            _turningStateChangedListeners = new ListenerBridgeContainer<TurningStateChangedEventArgs, TurningStateChangedListener>(_sensor, _itf.addTurningStateChangedListener, _itf.removeTurningStateChangedListener);
        }


        public override event EventHandler<TurningStateChangedEventArgs> TurningStateChanged
        {
            add { _turningStateChangedListeners.Add(value); }
            remove { _turningStateChangedListeners.Remove(value); }
        }


        public override TurningState TurningState
        {
            // Reads the device state on every get and maps it to the public enum. Unlike the turn
            // methods, this getter has no connection check.
            get { return TurningStateMap.Map.MapValueToKey(_itf.getTurningState()); }
        }

        public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            var list = _itf.listSupportedTurnTypes();
            // Select is deferred, so the proxy values are mapped only when the caller enumerates
            // the result, after the connection check has already passed.
            return list.Select(_ => JoystickTurnTypeMap.Map.MapValueToKey(_));
        }

        /// <summary>
        /// Creates a new IJoystickTurn descriptor.
        /// </summary>
        /// <param name="turnType">Type of the turn to create.</param>
        /// <returns>A new instance of IJoystickTurn descriptor of a particular subclass.</returns>
        public override IJoystickTurn CreateTurn(JoystickTurnType turnType)
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The device creates the turn first, from the mapped proxy type. The switch then picks
            // the wrapper that matches the requested public type.
            var proxy = _itf.createTurn(JoystickTurnTypeMap.Map.MapKeyToValue(turnType));
            switch (turnType)
            {
                case JoystickTurnType.VariableDirection:
                    return new VariableDirectionJoystickTurn(proxy);
                case JoystickTurnType.PresetDirection:
                    return new PresetDirectionJoystickTurn(proxy);
            }
            // This is reached for any type without a case here, after createTurn has already been
            // called on the device.
            throw new ArgumentOutOfRangeException("turnType");
        }

        /// <summary>
        /// Starts the joystick with particular turn description.
        /// </summary>
        /// <param name="turn">The turn description.</param>
        public override void StartJoystick(IJoystickTurn turn)
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            if (turn is null)
            {
                throw new ArgumentNullException("turn");
            }

            // Only turns that expose their proxy can be started, which holds for both wrappers
            // CreateTurn returns. Any other IJoystickTurn implementation is rejected with
            // ArgumentException before the device is called.
            var proxyHolder = turn as IProxyObjectHolder<IJoystickTurnProxy>;
            if (proxyHolder is null)
            {
                throw new ArgumentException("Unknown JoystickTurn subclass", "turn");
            }
            _proxyObject = proxyHolder.ProxyObject;

            _itf.startJoystick(_proxyObject);
        }


        /// <summary>
        /// Stops the joystick.
        /// </summary>
        public override void StopJoystick()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _itf.stopJoystick();
            _proxyObject = null;
        }


        /// <summary>
        /// Two-way table: MapKeyToValue turns a public JoystickTurnType into its proxy value for
        /// CreateTurn, and MapValueToKey goes back for ListSupportedTurnTypes.
        /// </summary>
        private class JoystickTurnTypeMap : MappingTable<JoystickTurnTypeMap, JoystickTurnType, JoystickTurnTypeProxy>
        {
            protected override void Fill()
            {
                Add(JoystickTurnType.PresetDirection, JoystickTurnTypeProxy.JTT_PresetDirection);
                Add(JoystickTurnType.VariableDirection, JoystickTurnTypeProxy.JTT_VariableDirection);
            }
        }

        /// <summary>
        /// Maps the device's four turning states to the public TurningState values, for both the
        /// getter and the change events.
        /// </summary>
        private class TurningStateMap : MappingTable<TurningStateMap, TurningState, TurningStateProxy>
        {
            protected override void Fill()
            {
                Add(TurningState.Starting, TurningStateProxy.TS_Starting);
                Add(TurningState.Turning, TurningStateProxy.TS_Turning);
                Add(TurningState.Stopping, TurningStateProxy.TS_Stopping);
                Add(TurningState.NotTurning, TurningStateProxy.TS_NotTurning);
            }
        }

        private class TurningStateChangedListener : TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy, IListenerBridge<TorvaDor.Interfaces.Joystick.TurningStateChangedEventArgs>
        {
            private IEventInvokeQueue<TurningStateChangedEventArgs> _eventInvokeQueue;
            private EventHandler<TurningStateChangedEventArgs> _eventHandler;

            public IEventInvokeQueue<TurningStateChangedEventArgs> EventInvokeQueue
            {
                get { return _eventInvokeQueue; }
                set { _eventInvokeQueue = value; }
            }

            public EventHandler<TurningStateChangedEventArgs> EventHandler
            {
                get { return _eventHandler; }
                set { _eventHandler = value; }
            }

            /// <summary>
            /// Converts the device event into public TurningStateChangedEventArgs through
            /// TurningStateMap and enqueues it. When no queue is set, the change is dropped.
            /// </summary>
            public override void onTurningStateChanged(TurningStateChangedEventProxy evt)
            {
                var invokeQueue = EventInvokeQueue;
                if (invokeQueue is null)
                {
                    return;
                }

                invokeQueue.Enqueue(new TurningStateChangedEventArgs(TurningStateMap.Map.MapValueToKey(evt.getTurningState())));
            }
        }
    }
}
