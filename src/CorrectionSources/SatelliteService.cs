/*
 * Adapts the driver proxy's satellite interface to the SsiSatellitesBase contract. Each public
 * operation first checks that the proxy sensor is connected, then forwards the call to
 * ISsiSatellitesProxy. Enum values are converted through two-way mapping tables, and returned mask
 * parameters are wrapped in type-specific adapters. Mask parameters and satellites go back to the
 * driver only through the proxy objects they expose via IProxyObjectHolder. Calls that change the
 * mask, satellite enablement or streaming share one lock, and the streaming calls update the base
 * class's streaming state around the driver call. Driver update callbacks become
 * SatelliteUpdateEventArgs and are queued for subscribers through a listener bridge container.
 */
namespace CorrectionSources
{
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Satellites;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class SatelliteService : SsiSatellitesBase
    {
        /// <summary>
        /// Объект синхронизации
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Датчик спутников
        /// </summary>
        private readonly ProxyGnssSensor sensor;

        /// <summary>
        /// Интерфейс обёртки драйвера
        /// </summary>
        private readonly ISsiSatellitesProxy satellitesProxy;

        /// <summary>
        /// Текущая маска спутников
        /// </summary>
        private IEnumerable<ISatelliteMaskParameter> maskParameters;

        /// <summary>
        /// Связка моста слушателя
        /// </summary>
        private readonly ListenerBridgeContainer<SatelliteUpdateEventArgs, SatelliteUpdateListener> listenerContainer;

        /// <summary>
        /// Throws NotConnectedException unless the sensor is already connected, so an instance
        /// exists only for a connected sensor; the sensor is kept so that every later call can
        /// repeat the same check.
        /// </summary>
        public SatelliteService(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Obtains the satellites interface from the generic interface proxy; all later driver
            // calls go through this object.
            this.satellitesProxy = ISsiSatellitesProxy.getSsiSatellites(interfaceProxy);
            // The container is typed with SatelliteUpdateListener and given the driver's add and
            // remove listener methods; the SatellitesUpdate accessors hand every subscribe and
            // unsubscribe to it.
            this.listenerContainer = new ListenerBridgeContainer<SatelliteUpdateEventArgs, SatelliteUpdateListener>(proxySensor, this.satellitesProxy.addSatelliteUpdateListener, this.satellitesProxy.removeSatelliteUpdateListener);
        }

        /// <summary>
        /// Because this is an iterator, the connection check and the driver query run only when the
        /// sequence is first enumerated, not when the method is called, so a NotConnectedException
        /// surfaces at enumeration time.
        /// </summary>
        public override IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            foreach (SatelliteMaskParameterTypeProxy current in this.satellitesProxy.listSupportedSatelliteMaskParameterTypes())
            {
                // Translates each driver type back to the public enum by reading
                // SatelliteMaskTypeMap in the value-to-key direction.
                yield return MappingTable<SatelliteMaskTypeMap, SatelliteMaskParameterType, SatelliteMaskParameterTypeProxy>.Map.MapValueToKey(current);
            }
            yield break;
        }

        /// <summary>
        /// Support is checked by enumerating ListSupportedSatelliteMaskParameterTypes, which
        /// queries the driver again on every call; for example, requesting TrackIRNSS from a
        /// receiver whose list lacks it throws ArgumentException before the driver creates
        /// anything.
        /// </summary>
        public override ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            if (!this.ListSupportedSatelliteMaskParameterTypes().Contains(satelliteMaskParameterType))
            {
                throw new ArgumentException("Unsupported satellite mask parameter type", "satelliteMaskParameterType");
            }
            // Maps the public type to the driver type (key to value), lets the driver create the
            // parameter, then wraps the result in its matching adapter.
            return ConvertToProxyParameter(this.satellitesProxy.createSatelliteMaskParameter(MappingTable<SatelliteMaskTypeMap, SatelliteMaskParameterType, SatelliteMaskParameterTypeProxy>.Map.MapKeyToValue(satelliteMaskParameterType)));
        }

        /// <summary>
        /// The adapter is chosen from the type the driver object reports, not from the type that
        /// was requested. The ten cases correspond to the ten pairs in SatelliteMaskTypeMap, so
        /// keep both lists together. A driver type without a case here ends in
        /// ArgumentOutOfRangeException, both when creating a parameter and when reading the mask.
        /// </summary>
        private static ISatelliteMaskParameter ConvertToProxyParameter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            #region Преобразование типа
            switch (satelliteMaskParameterProxy.getType())
            {
                case SatelliteMaskParameterTypeProxy.MinElevation:
                    return new SatelliteMaskMinElevationAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGPS:
                    return new SatelliteMaskTrackGpsAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGLONASS:
                    return new SatelliteMaskTrackGlonassAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGalileo:
                    return new SatelliteMaskTrackGalileoAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackBeiDou:
                    return new SatelliteMaskTrackBeiDouAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackQZSS:
                    return new SatelliteMaskTrackQzssAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackL2C:
                    return new SatelliteMaskTrackL2cAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackL5:
                    return new SatelliteMaskTrackL5Adapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackSBAS:
                    return new SatelliteMaskTrackSbasAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackIRNSS:
                    return new SatelliteMaskTrackIrnssAdapter(satelliteMaskParameterProxy);
                default:
                    throw new ArgumentOutOfRangeException("satelliteMaskParameterProxy");
            }
            #endregion
        }

        /// <summary>
        /// Reads the mask from the driver on every call without taking syncRoot and wraps each
        /// driver parameter in its adapter; an empty driver mask yields a SatelliteMask with an
        /// empty list.
        /// </summary>
        public override SatelliteMask GetSatelliteMask()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            ISatelliteMaskParameterVector parameters = this.satellitesProxy.getSatelliteMask().getParameters();
            List<ISatelliteMaskParameter> list = new List<ISatelliteMaskParameter>();
            foreach (ISatelliteMaskParameterProxy proxy in parameters)
            {
                list.Add(ConvertToProxyParameter(proxy));
            }
            return new SatelliteMask(list);
        }

        /// <summary>
        /// Задает маску спутника
        /// </summary>
        /// <param name="satelliteMask">The satellite mask.</param>
        /// <exception cref="T:TorvaDor.NotConnectedException"></exception>
        /// <exception cref="ArgumentException">Unknown parameter subclass</exception>
        public override void SetSatelliteMask(SatelliteMask satelliteMask)
        {
            // Shares syncRoot with SetSatelliteEnabled and the streaming methods, so these driver
            // calls do not interleave.
            lock (this.syncRoot)
            {
                if (this.sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // The field is assigned before the parameters are checked, so it holds the new
                // parameters even when the loop below throws.
                this.maskParameters = satelliteMask.Parameters;
                SatelliteMaskProxy satelliteMaskProxy = new SatelliteMaskProxy();
                // Builds a fresh driver mask from the proxies behind the parameters. A parameter
                // that does not expose a proxy aborts the loop with ArgumentException,
                // setSatelliteMask is then never called, and the driver does not receive a partial
                // mask.
                foreach (ISatelliteMaskParameter obj in this.maskParameters)
                {
                    if (obj is IProxyObjectHolder<ISatelliteMaskParameterProxy> proxyObjectHolder)
                    {
                        satelliteMaskProxy.addParameter(proxyObjectHolder.ProxyObject);
                    }
                    else
                    {
                        throw new ArgumentException("Unknown parameter subclass", "satelliteMask");
                    }
                }
                this.satellitesProxy.setSatelliteMask(satelliteMaskProxy);
            }
        }


        public override void StartSatelliteStreaming()
        {
            lock (this.syncRoot)
            {
                if (this.sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // On success the state moves from Starting to Run. If the driver call throws, the
                // state falls back to Stop and the exception is rethrown unchanged, so the caller
                // sees the driver's error alongside a settled state.
                base.CurrentStreamingState = StreamingState.Starting;
                try
                {
                    this.satellitesProxy.startSatelliteStreaming();
                    base.CurrentStreamingState = StreamingState.Run;
                }
                catch (Exception)
                {
                    base.CurrentStreamingState = StreamingState.Stop;
                    throw;
                }
            }
        }

        public override void StopSatelliteStreaming()
        {
            lock (this.syncRoot)
            {
                if (this.sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // Mirrors the start sequence: the state moves from Stopping to Stop on success, or
                // returns to Run if the driver fails to stop, treating streaming as still running.
                base.CurrentStreamingState = StreamingState.Stopping;
                try
                {
                    this.satellitesProxy.stopSatelliteStreaming();
                    base.CurrentStreamingState = StreamingState.Stop;
                }
                catch (Exception)
                {
                    base.CurrentStreamingState = StreamingState.Run;
                    throw;
                }
            }
        }

        /// <summary>
        /// Задает статус слежения за спутником.
        /// </summary>
        /// <param name="satellite">The satellite.</param>
        /// <param name="enabled">Enabled state</param>
        /// <exception cref="T:TorvaDor.NotConnectedException"></exception>
        public override void SetSatelliteEnabled(ISatellite satellite, bool enabled)
        {
            lock (this.syncRoot)
            {
                if (this.sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                // Only a satellite that exposes its driver proxy can be passed on; any other
                // ISatellite implementation is rejected with ArgumentException and the driver is
                // not called.
                if (satellite is IProxyObjectHolder<ISatelliteProxy> proxyObjectHolder)
                {
                    this.satellitesProxy.setSatelliteEnabled(proxyObjectHolder.ProxyObject, enabled);
                }
                else
                {
                    throw new ArgumentException("Unknown satellite subclass", "satellite");
                }
            }
        }

        /// <summary>
        /// Lazy in the same way as the mask type list, so the connection check runs at first
        /// enumeration; conversion uses the table nested in SatelliteAdapter.
        /// </summary>
        public override IEnumerable<SatelliteType> ListSupportedSatelliteTypes()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            foreach (SatelliteTypeProxy current in this.satellitesProxy.listSupportedSatelliteTypes())
            {
                yield return MappingTable<SatelliteAdapter.SatelliteTypeMap, SatelliteType, SatelliteTypeProxy>.Map.MapValueToKey(current);
            }
            yield break;
        }

        /// <summary>
        /// The check and the driver call both run at call time, and unlike the mask and streaming
        /// setters this method does not take syncRoot.
        /// </summary>
        public override void ResetSatelliteTracking()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.satellitesProxy.resetSatelliteTracking();
        }
        
        /// <summary>
        /// Handlers are not stored in this class; add and remove go straight to the listener
        /// container built in the constructor.
        /// </summary>
        public override event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate
        {
        	            add{
                this.listenerContainer.Add(value);
            }
            remove{
                this.listenerContainer.Remove(value);
            }
        }

        /// <summary>
        /// One-to-one table between public and driver mask types. It is read key-to-value when
        /// creating a parameter and value-to-key when listing supported types.
        /// </summary>
        private class SatelliteMaskTypeMap : MappingTable<SatelliteMaskTypeMap, SatelliteMaskParameterType, SatelliteMaskParameterTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(SatelliteMaskParameterType.MinElevation, SatelliteMaskParameterTypeProxy.MinElevation);
                base.Add(SatelliteMaskParameterType.TrackQZSS, SatelliteMaskParameterTypeProxy.TrackQZSS);
                base.Add(SatelliteMaskParameterType.TrackGPS, SatelliteMaskParameterTypeProxy.TrackGPS);
                base.Add(SatelliteMaskParameterType.TrackIRNSS, SatelliteMaskParameterTypeProxy.TrackIRNSS);
                base.Add(SatelliteMaskParameterType.TrackBeiDou, SatelliteMaskParameterTypeProxy.TrackBeiDou);
                base.Add(SatelliteMaskParameterType.TrackGalileo, SatelliteMaskParameterTypeProxy.TrackGalileo);
                base.Add(SatelliteMaskParameterType.TrackL2C, SatelliteMaskParameterTypeProxy.TrackL2C);
                base.Add(SatelliteMaskParameterType.TrackL5, SatelliteMaskParameterTypeProxy.TrackL5);
                base.Add(SatelliteMaskParameterType.TrackSBAS, SatelliteMaskParameterTypeProxy.TrackSBAS);
                base.Add(SatelliteMaskParameterType.TrackGLONASS, SatelliteMaskParameterTypeProxy.TrackGLONASS);
            }
        }

        /// <summary>
        /// Реализация мостов слушателей для IListenerBridge
        /// </summary>
        private class SatelliteUpdateListener : ISatelliteUpdateListenerProxy, IListenerBridge<SatelliteUpdateEventArgs>
        {
            /// <summary>
            /// Gets or sets the event invoke queue.
            /// </summary>
            /// <value>The event invoke queue.</value>
            public IEventInvokeQueue<SatelliteUpdateEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the event handler.
            /// </summary>
            /// <value>The event handler.</value>
            public EventHandler<SatelliteUpdateEventArgs> EventHandler
            {
                get;
                set;
            }

            /// <summary>
            /// Runs when the driver reports an update. Each satellite proxy is passed through
            /// clone() and wrapped in a SatelliteAdapter, and the filled container is queued as a
            /// single SatelliteUpdateEventArgs.
            /// </summary>
            public override void onSatelliteUpdate(SatelliteUpdateProxy satelliteUpdate)
            {
                SatelliteContainer satelliteContainer = new SatelliteContainer();
                foreach (ISatelliteProxy satelliteProxy in satelliteUpdate.getSatelliteContainer().getSatellites())
                {
                    satelliteContainer.Add(new SatelliteAdapter(satelliteProxy.clone()));
                }
                // The property is read once into a local, so a concurrent change to null between
                // the check and Enqueue cannot cause a NullReferenceException; with no queue the
                // update is built and then dropped.
                IEventInvokeQueue<SatelliteUpdateEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                eventInvokeQueue.Enqueue(new SatelliteUpdateEventArgs(satelliteContainer));
            }
        }
    }
}
