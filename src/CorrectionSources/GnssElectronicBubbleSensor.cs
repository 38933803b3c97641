/*
 * Adapts a GNSS receiver's electronic bubble (tilt) interface, reached through driver proxy
 * objects, to the public SsiElectronicBubbleBase contract. Each public call first checks that the
 * proxy sensor is still connected, then forwards to the bubble proxy and converts proxy values
 * such as tilt, state, rate and calibration time into public types. Streaming calls move
 * StreamingState through a transitional value and roll it back if the proxy throws. Tilt and state
 * notifications arrive on nested listener bridge classes, which queue event arguments for delivery
 * to handlers that were registered through listener containers.
 */
using TorvaDor.DriverProxy.Gnss.Bridge;
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.ElectronicBubble;
using TorvaDor.DriverProxy.Common.Bridge;



namespace CorrectionSources
{
    /// <summary>
    /// The base class gets the current bubble state as its starting state, so the proxy is queried
    /// before the constructor body runs.
    /// </summary>
    internal class GnssElectronicBubbleSensor : SsiElectronicBubbleBase
    {
        #region private fields   	
        private readonly ProxyGnssSensor m_proxySensor;
        private readonly ISsiElectronicBubbleProxy m_ssiElectronicBubbleProxy;
        /// <summary>
        /// Connects TiltValuesChanged subscriptions to the proxy's tilt listener registration.
        /// </summary>
        private ListenerBridgeContainer<TiltValuesChangedEventArgs,TiltValuesListener> m_tiltValuesListenerContainer;
        /// <summary>
        /// Connects ElectronicBubbleStateChanged subscriptions to the proxy's state listener
        /// registration.
        /// </summary>
        private ListenerBridgeContainer<ElectronicBubbleStateChangedEventArgs,ElectronicBubbleStateListener> m_electronicBubbleStateListenerContainer;
    
        #endregion

        #region Constructors and Destructors
            /// <summary>
            /// The base argument reads the bubble state from the proxy and maps it from the proxy
            /// enum to the public MotionSensorState with MapValueToKey.
            /// </summary>
            public GnssElectronicBubbleSensor(ProxyGnssSensor proxySensor,ISsiInterfaceProxy interfaceProxy):
            base(MappingTable<MotionSensorStateMap, global::TorvaDor.Interfaces.Gnss.MotionSensorState, MotionSensorStateProxy>.Map.MapValueToKey(ISsiElectronicBubbleProxy.getSsiElectronicBubble(interfaceProxy).getElectronicBubbleState()))
           {
                m_proxySensor = proxySensor;
                // Construction fails with NotConnectedException if the sensor is not connected, so
                // an instance only exists for a sensor that was connected when it was created.
                if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                m_ssiElectronicBubbleProxy = ISsiElectronicBubbleProxy.getSsiElectronicBubble(interfaceProxy);
                // Each container gets the sensor and the proxy's matching add and remove methods,
                // so event subscriptions can be passed on to the device listener.
                m_tiltValuesListenerContainer = new ListenerBridgeContainer<TiltValuesChangedEventArgs, TiltValuesListener>(m_proxySensor, m_ssiElectronicBubbleProxy.addTiltValuesListener, m_ssiElectronicBubbleProxy.removeTiltValuesListener);
                m_electronicBubbleStateListenerContainer = new ListenerBridgeContainer<ElectronicBubbleStateChangedEventArgs, ElectronicBubbleStateListener>(m_proxySensor, m_ssiElectronicBubbleProxy.addElectronicBubbleStateListener, m_ssiElectronicBubbleProxy.removeElectronicBubbleStateListener);
           }
        #endregion


        #region public methods
        public override TiltValues GetTiltValues()
        {
            if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            TiltValuesProxy tilt = m_ssiElectronicBubbleProxy.getTiltValues();
            // Copies only the X and Y components into a new public TiltValues, so callers never
            // hold the proxy object.
            return new TiltValues() { X = tilt.getX(), Y=tilt.getY() };
        }	
	     /// <summary>
	     /// Moves StreamingState to Starting, then to Streaming once the proxy call returns. If the
	     /// call throws, it moves to Stopped and the exception is rethrown.
	     /// </summary>
	     public override void StartStreamingTiltValues()
        {
            if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            StreamingState = global::TorvaDor.Interfaces.StreamingState.Starting;

	    	try            
            {
		        m_ssiElectronicBubbleProxy.startStreamingTiltValues();
            }
            catch (Exception)
            {
			    // A failed start is reported as Stopped rather than left at Starting; the bare
			    // throw keeps the original exception and stack trace.
			    StreamingState = global::TorvaDor.Interfaces.StreamingState.Stopped;
                throw;
            }

		  StreamingState = global::TorvaDor.Interfaces.StreamingState.Streaming;
        }
        	
	    /// <summary>
	    /// Works like the parameterless overload but also passes a rate. The rate is converted from
	    /// the public PositionRate to the proxy enum with MapKeyToValue, the reverse direction of
	    /// the state mapping.
	    /// </summary>
	    public override void StartStreamingTiltValues(global::TorvaDor.Interfaces.Gnss.PositionRate tiltRate)
        {
            if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
	   
		  StreamingState = global::TorvaDor.Interfaces.StreamingState.Starting;

	    	try            
            {
                m_ssiElectronicBubbleProxy.startStreamingTiltValues(MappingTable<PositionRateMap, global::TorvaDor.Interfaces.Gnss.PositionRate, PositionRateProxy>.Map.MapKeyToValue(tiltRate));
            }
            catch (Exception)
            {
			    StreamingState = global::TorvaDor.Interfaces.StreamingState.Stopped;
                throw;
            }

	       StreamingState = global::TorvaDor.Interfaces.StreamingState.Streaming;
     }

     /// <summary>
     /// Subscribing adds the handler to the state listener container instead of a backing delegate
     /// field.
     /// </summary>
     public override event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged
     {
        add { m_electronicBubbleStateListenerContainer.Add(value); }
        remove { m_electronicBubbleStateListenerContainer.Remove(value); }
     }

    #region ISsiElectronicBubble Members

    /// <summary>
    /// Handlers are stored in the tilt listener container, which delivers them the arguments built
    /// by TiltValuesListener.
    /// </summary>
    public override event EventHandler<global::TorvaDor.Interfaces.Gnss.ElectronicBubble.TiltValuesChangedEventArgs> TiltValuesChanged
    {
        add { m_tiltValuesListenerContainer.Add(value); }
        remove { m_tiltValuesListenerContainer.Remove(value); }
    }

    /// <summary>
    /// The state change mirrors the start methods: Stopping, then Stopped on success. If the proxy
    /// throws, the state goes back to Streaming, on the assumption that streaming continues.
    /// </summary>
    public override void StopStreamingTiltValues()
    {
        if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }

        StreamingState = global::TorvaDor.Interfaces.StreamingState.Stopping;

            try
            {
                m_ssiElectronicBubbleProxy.stopStreamingTiltValues();
            }
            catch (Exception)
            {
                StreamingState = global::TorvaDor.Interfaces.StreamingState.Streaming;
                throw;
            }

        StreamingState = global::TorvaDor.Interfaces.StreamingState.Stopped;
    }

    #endregion
    #endregion
        #region ISsiCalibrationAge members
        public override global::TorvaDor.Interfaces.Gnss.CalibrationAgeInformation GetCalibrationAgeInformation()
        {
            if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            CalibrationAgeInformationProxy calibrationAgeInformationProxy =
                m_ssiElectronicBubbleProxy.getCalibrationAgeInformation();
            // The proxy gives the last calibration as seconds since the Unix epoch, so 86400
            // becomes one day after the epoch. The resulting DateTime has an unspecified Kind. The
            // age limit is passed through unchanged.
            return new global::TorvaDor.Interfaces.Gnss.CalibrationAgeInformation(new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(calibrationAgeInformationProxy.getLastCalibration()), calibrationAgeInformationProxy.getCalibrationAgeLimit());
        }

        /// <summary>
        /// The limit goes to the device unchanged; no range check is done here.
        /// </summary>
        public override void SetCalibrationAgeLimit(int calibrationAgeLimit)
        {
            if (m_proxySensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            m_ssiElectronicBubbleProxy.setCalibrationAgeLimit(calibrationAgeLimit);
        }
        #endregion

        #region Bridge classes
        /// <summary>
        /// Receives tilt callbacks from the proxy layer and turns them into queued
        /// TiltValuesChangedEventArgs.
        /// </summary>
        private class TiltValuesListener : ITiltValuesListenerProxy, IListenerBridge<TiltValuesChangedEventArgs>
        {
            #region IListenerBridge<TiltValuesChangedEventArgs> Members

            public IEventInvokeQueue<TiltValuesChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TiltValuesChangedEventArgs> EventHandler { get; set; }

            #endregion

            #region Member functions
            /// <summary>
            /// The event arguments are built from the update before the queue is checked, so an
            /// update that arrives with no queue assigned is built and then dropped.
            /// </summary>
            public override void onTiltValuesUpdate(TiltValuesUpdateProxy tiltValueUpdate)
            {
                TiltValuesProxy tilt = tiltValueUpdate.getTiltValues();
                TiltValuesChangedEventArgs tiltValuesChangedEventArgs = new TiltValuesChangedEventArgs(new TiltValues() { X = tilt.getX(), Y = tilt.getY() });
                
                // The property is read once into a local variable so that the null check and the
                // Enqueue call use the same queue, even if EventInvokeQueue is reassigned
                // meanwhile.
                IEventInvokeQueue<TiltValuesChangedEventArgs> tiltValuesChangedInvokeQueue = EventInvokeQueue;
                if (tiltValuesChangedInvokeQueue == null)
                {
                    return;
                }

                tiltValuesChangedInvokeQueue.Enqueue(tiltValuesChangedEventArgs);
            }
            #endregion
        }

        /// <summary>
        /// Receives bubble state callbacks and queues ElectronicBubbleStateChangedEventArgs holding
        /// the mapped public state.
        /// </summary>
        private class ElectronicBubbleStateListener : IElectronicBubbleStateListenerProxy, IListenerBridge<ElectronicBubbleStateChangedEventArgs>
        {
            #region IListenerBridge<ElectronicBubbleStateChangedEventArgs> Members

            public IEventInvokeQueue<ElectronicBubbleStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<ElectronicBubbleStateChangedEventArgs> EventHandler { get; set; }

            #endregion

            #region Member functions
            public override void onElectronicBubbleStateUpdate(ElectronicBubbleStateUpdateProxy electronicBubbleStateUpdate)
            {
                // Unlike the tilt listener, this one checks the queue first, so no mapping work is
                // done when there is nowhere to deliver the result.
                IEventInvokeQueue<ElectronicBubbleStateChangedEventArgs> electronicBubbleStateInvokeQueue = EventInvokeQueue;
                if (electronicBubbleStateInvokeQueue == null)
                {
                    return;
                }

                // The proxy state is converted with the same MapValueToKey mapping the constructor
                // uses, so event values and the initial state come from the same table.
                ElectronicBubbleStateChangedEventArgs electronicBubbleStateChangedEventArgs =
                    new ElectronicBubbleStateChangedEventArgs(
                        MappingTable<MotionSensorStateMap, global::TorvaDor.Interfaces.Gnss.MotionSensorState, MotionSensorStateProxy>.Map.MapValueToKey(electronicBubbleStateUpdate.getElectronicBubbleState()));

                electronicBubbleStateInvokeQueue.Enqueue(electronicBubbleStateChangedEventArgs);
            }
            #endregion
        }
        #endregion
    }
}
