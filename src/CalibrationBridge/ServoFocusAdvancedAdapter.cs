/*
 * Exposes the device's advanced servo focus proxy through SsiServoFocusAdvancedBase. Parameter
 * types are translated through ParameterTypeMap. Each proxy parameter object is wrapped in the
 * adapter that matches its type, and SetParameter unwraps it again through IProxyObjectHolder.
 * Focus-change notifications flow from the device into ServoFocusChangedListener instances, which
 * a ListenerBridgeContainer registers with and removes from the device. Every public operation
 * first requires the sensor to be connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace CalibrationBridge;

internal class ServoFocusAdvancedAdapter : SsiServoFocusAdvancedBase
{
    /// <summary>
    /// Receives device focus callbacks and converts each one into ServoFocusChangedEventArgs
    /// carrying the reported focus distance. The result is put on the invoke queue rather than
    /// raised directly.
    /// </summary>
    private class ServoFocusChangedListener : IServoFocusChangedListenerProxy, IListenerBridge<ServoFocusChangedEventArgs>
    {
        private IEventInvokeQueue<ServoFocusChangedEventArgs> eventInvokeQueue;

        private EventHandler<ServoFocusChangedEventArgs> eventHandler;

        public IEventInvokeQueue<ServoFocusChangedEventArgs> EventInvokeQueue
        {
            get
            {
                return eventInvokeQueue;
            }
            set
            {
                eventInvokeQueue = value;
            }
        }

        public EventHandler<ServoFocusChangedEventArgs> EventHandler
        {
            get
            {
                return eventHandler;
            }
            set
            {
                eventHandler = value;
            }
        }

        public override void servoFocusChanged(ServoFocusChangedEventProxy focusChangedEvent)
        {
            // Reading the property once means the null check and the Enqueue use the same
            // reference. When no queue is assigned, the notification is dropped.
            IEventInvokeQueue<ServoFocusChangedEventArgs> eventInvokeQueue = EventInvokeQueue;
            if (eventInvokeQueue == null)
            {
                return;
            }
            eventInvokeQueue.Enqueue(new ServoFocusChangedEventArgs(focusChangedEvent.getFocusDistance()));
        }
    }

    internal class ParameterTypeMap : MappingTable<ParameterTypeMap, ServoFocusParameterType, ServoFocusParameterTypeProxy>
    {
        protected override void Fill()
        {
            Add(ServoFocusParameterType.DISTANCE, ServoFocusParameterTypeProxy.SFPT_DistanceMeters);
            Add(ServoFocusParameterType.FOCUS_MODE, ServoFocusParameterTypeProxy.SFPT_FocusMode);
            Add(ServoFocusParameterType.POSITION_STEP, ServoFocusParameterTypeProxy.SFPT_PositionStep);
        }
    }

    private readonly ProxyTotalStation sensor;

    private readonly ISsiServoFocusAdvancedProxy servoFocusAdvanced;

    /// <summary>
    /// Owns the bridge listeners. The two delegates passed in the constructor register each
    /// listener with the device and remove it again.
    /// </summary>
    private readonly ListenerBridgeContainer<ServoFocusChangedEventArgs, ServoFocusChangedListener> listeners;

    /// <summary>
    /// Subscribers are not stored as a normal event; they are handed to the listener container,
    /// which links them to device callbacks.
    /// </summary>
    public override event EventHandler<ServoFocusChangedEventArgs> ServoFocusChanged
    {
        add
        {
            listeners.Add(value);
        }
        remove
        {
            listeners.Remove(value);
        }
    }

    public ServoFocusAdvancedAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
    {
        // The state starts at IDLE before the connection check, so it is set even on an instance
        // whose construction then throws.
        base._servoFocusState = ServoFocusState.IDLE;
        this.sensor = sensor;
        if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        servoFocusAdvanced = ISsiServoFocusAdvancedProxy.getSsiServoFocusAdvanced(interfaceProxy);
        this.listeners = new ListenerBridgeContainer<ServoFocusChangedEventArgs, ServoFocusChangedListener>(this.sensor, delegate(ServoFocusChangedListener listener)
        {
            servoFocusAdvanced.addServoFocusChangedListener(listener);
        }, delegate(ServoFocusChangedListener listener)
        {
            servoFocusAdvanced.removeServoFocusChangedListener(listener);
        });
    }

    public override IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes()
    {
        if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        ServoFocusParameterTypeVector source = servoFocusAdvanced.listSupportedParameterTypes();
        // The connection check runs immediately, but Enumerable.Select is deferred. Each proxy
        // type is therefore mapped only when the result is enumerated, not when this method
        // returns.
        return Enumerable.Select(source, (ServoFocusParameterTypeProxy parameterType) => MappingTable<ParameterTypeMap, ServoFocusParameterType, ServoFocusParameterTypeProxy>.Map.MapValueToKey(parameterType));
    }

    public override IServoFocusAdvancedParameter CreateParameter(ServoFocusParameterType servoFocusParameterType)
    {
        if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        // The requested type is mapped to its proxy code for the device call. The switch then uses
        // the original type to choose the adapter that wraps the returned proxy. Any type other
        // than the three handled reaches the default case and throws.
        IServoFocusAdvancedParameterProxy parameter = servoFocusAdvanced.createParameter(MappingTable<ParameterTypeMap, ServoFocusParameterType, ServoFocusParameterTypeProxy>.Map.MapKeyToValue(servoFocusParameterType));
        switch (servoFocusParameterType)
        {
            case ServoFocusParameterType.DISTANCE:
                return new ServoFocusDistanceAdapter(parameter);
            case ServoFocusParameterType.FOCUS_MODE:
                return new FocusModeParameterAdapter(parameter);
            case ServoFocusParameterType.POSITION_STEP:
                return new ServoFocusPositionStepsAdapter(parameter);
            default:
                throw new ArgumentOutOfRangeException("servoFocusParameterType");
        }
    }

    public override void SetParameter(IServoFocusAdvancedParameter parameter)
    {
        if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        // Only parameters that carry a proxy object, such as the adapters created in this class,
        // can be sent to the device. Any other implementation of the interface is rejected.
        IProxyObjectHolder<IServoFocusAdvancedParameterProxy> proxyObjectHolder = parameter as IProxyObjectHolder<IServoFocusAdvancedParameterProxy>;
        if (proxyObjectHolder == null)
        {
            throw new ArgumentException("Unknown IServoFocusAdvancedParameter subclass", "parameter");
        }
        // The state reads OCCUPIED while the device applies the parameter. The finally block
        // returns it to IDLE even if setParameter throws.
        ServoFocusState = ServoFocusState.OCCUPIED;
        try
        {
            servoFocusAdvanced.setParameter(proxyObjectHolder.ProxyObject);
        }
        finally
        {
            ServoFocusState = ServoFocusState.IDLE;
        }
    }

    public override IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType servoFocusParameterType)
    {
        if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        // The device's current value is wrapped in a new adapter on every call.
        // FocusModeParameterAdapter, for example, copies the mode from the proxy during
        // construction.
        IServoFocusAdvancedParameterProxy parameter = servoFocusAdvanced.getParameter(MappingTable<ParameterTypeMap, ServoFocusParameterType, ServoFocusParameterTypeProxy>.Map.MapKeyToValue(servoFocusParameterType));
        switch (servoFocusParameterType)
        {
            case ServoFocusParameterType.DISTANCE:
                return new ServoFocusDistanceAdapter(parameter);
            case ServoFocusParameterType.FOCUS_MODE:
                return new FocusModeParameterAdapter(parameter);
            case ServoFocusParameterType.POSITION_STEP:
                return new ServoFocusPositionStepsAdapter(parameter);
            default:
                throw new ArgumentOutOfRangeException("servoFocusParameterType");
        }
    }
}
