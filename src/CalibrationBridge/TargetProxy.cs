/*
 * Wraps the driver's targets interface for a connected total station so that callers work with
 * native ITarget objects, target types and events instead of driver proxies. TotalStationTargets
 * fetches the targets interface once when it is built. After that, each public call checks the
 * connection, forwards to that interface, and translates target types through a two-way mapping
 * table. Targets returned by the driver pass through MapTarget, which picks a TargetBase subclass
 * from the mapped type; SetTarget goes the other way by taking the proxy back out of a TargetBase.
 * Target-change callbacks are mapped the same way before being queued for subscribers.
 */
using System;
using System.Linq;

using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Targets;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    /// <summary>
    /// Pairs one driver target proxy with its native type. SetTarget hands this proxy back to the
    /// driver, so the proxy a subclass passes to this base is the one the driver will receive.
    /// </summary>
    internal class TargetBase : ITarget, IProxyObjectHolder<ITargetProxy>
    {
        /// <summary>
        /// Set once at construction and never reread from the proxy, so it keeps the type MapTarget
        /// saw when it wrapped the proxy.
        /// </summary>
        public TargetType TargetType
        {
            get { return mTargetType;  }
            private set { mTargetType = value; }
        }

        public ITargetProxy ProxyObject
        {
            get { return mProxyObject; }
            private set { mProxyObject = value; }
        }

        /// <summary>
        /// Only subclasses call this. MapTarget passes a type it has already read from the same
        /// proxy, so the two agree when the object is created.
        /// </summary>
        protected TargetBase(ITargetProxy proxy, TargetType type)
        {
            TargetType = type;
            ProxyObject = proxy;
        }

        /// <summary>
        /// Refreshes nothing. The subclasses that expose driver values read the proxy on each
        /// property access instead of caching them.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        #region Member Variables

        private TargetType mTargetType;
        private ITargetProxy mProxyObject;

        #endregion
    }

    internal class TotalStationTargets : SsiTargetsBase
    {
        // This table maps the target type to the wrapper type  
        private class TargetTypeMappingTable : MappingTable<TargetTypeMappingTable, TargetType, TargetTypeProxy>
        {
            /// <summary>
            /// Each pair is used in both directions: CreateTarget maps native to driver, and the
            /// other calls map driver to native. A type missing from this list has no translation
            /// either way. MapTarget's switch lists the same 23 types, so adding a type means
            /// adding it both here and there.
            /// </summary>
            protected override void Fill()
            {
                base.Add(TargetType.TargetType_DirectReflex, TargetTypeProxy.TT_DirectReflex);
                base.Add(TargetType.TargetType_DirectReflexAdvanced, TargetTypeProxy.TT_DirectReflexAdvanced);
                base.Add(TargetType.TargetType_DirectReflexHighPowerLaser, TargetTypeProxy.TT_DirectReflexHighPowerLaser);
                base.Add(TargetType.TargetType_Prism, TargetTypeProxy.TT_Prism);
                base.Add(TargetType.TargetType_PrismAdvanced, TargetTypeProxy.TT_PrismAdvanced);
                base.Add(TargetType.TargetType_Brimeto360, TargetTypeProxy.TT_Brimeto360);
                base.Add(TargetType.TargetType_Brimeto360Passive, TargetTypeProxy.TT_Brimeto360Passive);
                base.Add(TargetType.TargetType_Cateye360Degree, TargetTypeProxy.TT_Cateye360Degree);
                base.Add(TargetType.TargetType_BrimetoMultiTrack, TargetTypeProxy.TT_BrimetoMultiTrack);
                base.Add(TargetType.TargetType_BrimetoMultiTrackPassive, TargetTypeProxy.TT_BrimetoMultiTrackPassive);
                base.Add(TargetType.TargetType_BrimetoMultiTrackMachineControl, TargetTypeProxy.TT_BrimetoMultiTrackMachineControl);
                base.Add(TargetType.TargetType_BrimetoMultiTrackMachineControlSwitchToTarget, TargetTypeProxy.TT_BrimetoMultiTrackMachineControlSwitchToTarget);
                base.Add(TargetType.TargetType_PrismFinelock, TargetTypeProxy.TT_PrismFinelock);
                base.Add(TargetType.TargetType_PrismFinelockLongRange, TargetTypeProxy.TT_PrismFinelockLongRange);
                base.Add(TargetType.TargetType_PrismLongRange, TargetTypeProxy.TT_PrismLongRange);
                base.Add(TargetType.TargetType_GreenHighPowerLaser, TargetTypeProxy.TT_GreenHighPowerLaser);
                base.Add(TargetType.TargetType_BrimetoActiveTrack360, TargetTypeProxy.TT_BrimetoActiveTrack360);
                base.Add(TargetType.TargetType_ReflectiveFoilSticker, TargetTypeProxy.TT_ReflectiveFoilSticker);
                base.Add(TargetType.TargetType_CateyeSticker, TargetTypeProxy.TT_CateyeSticker);
                base.Add(TargetType.TargetType_PrismId, TargetTypeProxy.TT_PrismId);
                base.Add(TargetType.TargetType_Prism360Degree, TargetTypeProxy.TT_Prism360Degree);
                base.Add(TargetType.TargetType_InstrumentTarget, TargetTypeProxy.TT_InstrumentTarget);
                base.Add(TargetType.TargetType_ImitationTarget, TargetTypeProxy.TT_ImitationTarget);
            }
        }

        /// <summary>
        /// Receives target-changed callbacks from the driver and turns them into native events.
        /// This class only reads EventInvokeQueue, which is assigned from outside; while it is
        /// null, callbacks are dropped.
        /// </summary>
        private class TargetChangedListener : ITargetChangedListenerProxy, IListenerBridge<TargetChangedEventArgs>
        {
            #region ITargetChangedListenerProxy Members

            /// <summary>
            /// Copies the queue into a local once, so the null check and the Enqueue act on the
            /// same reference even if the property is cleared in between. The driver target goes
            /// through MapTarget, so a type the switch does not handle throws inside this callback
            /// instead of being queued.
            /// </summary>
            public override void targetChanged(TargetChangedEventProxy arg0)
            {
                // If we don't have subscribed events, drop this event.
                var eventInvokeQueue = EventInvokeQueue;

                if (eventInvokeQueue == null)
                    return;

                // Map the arguments and enqueue the event.
                eventInvokeQueue.Enqueue(new TargetChangedEventArgs(MapTarget(arg0.getTarget())));
            }

            #endregion

            #region IListenerBridge Members

            public IEventInvokeQueue<TargetChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TargetChangedEventArgs> EventHandler { get; set; }

            #endregion
        }

        /// <summary>
        /// Throws NotConnectedException before ssiInterface is used, so no object is built for a
        /// disconnected sensor. The container receives the driver's add and remove listener methods
        /// as delegates and uses them to register or unregister the driver-side listener.
        /// </summary>
        public TotalStationTargets(ProxyTotalStation sensor, ISsiInterfaceProxy ssiInterface)
        {
            mSensor = sensor;

            // Check if the driver is connected
            if (mSensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            // Save a reference to the ssiTargets interface, this will avoid repeated calls to
            // cast and call the getSsiTargets() method.
            mSsiTargets = ISsiTargetsProxy.getSsiTargets(ssiInterface);

            // Construct the event proxy container that will manage the event enabling on the 
            // proxy object.
            mTargetChangedProxyContainer = new ListenerBridgeContainer<TargetChangedEventArgs, TargetChangedListener>(
                mSensor, mSsiTargets.addTargetChangedListener, mSsiTargets.removeTargetChangedListener);
        }

        /// <summary>
        /// There is no backing delegate field. Add and remove go straight to the container, and
        /// neither accessor checks the connection state.
        /// </summary>
        public override event System.EventHandler<TargetChangedEventArgs> TargetChanged
        {
            add { mTargetChangedProxyContainer.Add(value); }
            remove { mTargetChangedProxyContainer.Remove(value); }
        }

        /// <summary>
        /// The driver list is fetched as soon as this query is built, after the connection check.
        /// Each value is mapped only when the caller enumerates, so any error from the mapping
        /// table appears during enumeration and not in this call.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            if (mSensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            return
                from t in mSsiTargets.listSupportedTargetTypes()
                let value = TargetTypeMappingTable.Map.MapValueToKey(t)
                select value;
        }

        /// <summary>
        /// Each call builds a new wrapper, so two calls give two separate objects even if the
        /// driver returns the same current target.
        /// </summary>
        public override ITarget GetTarget()
        {
            if (mSensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            return MapTarget(mSsiTargets.getCurrentTarget());
        }

        /// <summary>
        /// The connection is checked before the null argument. Only TargetBase instances implement
        /// the holder interface, so any other ITarget implementation is rejected. The driver gets
        /// the stored proxy, and the wrapper's TargetType property is not consulted.
        /// </summary>
        public override void SetTarget(ITarget target)
        {
            if (mSensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            if (target == null)
                throw new ArgumentNullException("target");

            // check the type of the target
            var targetHolder = target as IProxyObjectHolder<ITargetProxy>;

            if (targetHolder == null)
                throw new ArgumentException("Unknown Target subclass", "target");

            mSsiTargets.setTarget(targetHolder.ProxyObject);
        }

        /// <summary>
        /// The requested type is mapped forward for the driver. The returned proxy is then wrapped
        /// using the type the driver reports, not the type that was requested.
        /// </summary>
        public override ITarget CreateTarget(TargetType type)
        {
            if (mSensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            return MapTarget(
                mSsiTargets.createTarget(TargetTypeMappingTable.Map.MapKeyToValue(type)));
        }

        /// <summary>
        /// This function is used to construct subclasses of TargetBase depending on the result
        /// of the ITarget.TargetType property. 
        /// </summary>
        /// <param name="proxy">The ITargetProxy object which will be wrapped and is the result of the createTarget or getCurrentTarget proxy calls</param>
        /// <returns>A native target class, instrumentalised with the properties of the TargetType</returns>
        private static ITarget MapTarget(ITargetProxy proxy)
        {
            // The type is read from the proxy itself, so the subclass chosen matches what the
            // driver reports. For example, a proxy that reports TT_Prism maps to TargetType_Prism
            // and becomes a PrismTarget.
            TargetType type = TargetTypeMappingTable.Map.MapValueToKey(proxy.getTargetType());

            // The cases mirror the mapping table one for one. A type that is mapped in the table
            // but missing here falls to the default and throws ArgumentOutOfRangeException.
            switch (type)
            {
                case TargetType.TargetType_DirectReflex:
                    return new DirectReflexTarget(proxy, type);
                case TargetType.TargetType_DirectReflexHighPowerLaser:
                    return new DirectReflexHighPowerLaserTarget(proxy, type);
                case TargetType.TargetType_DirectReflexAdvanced:
                    return new DirectReflexAdvancedTarget(proxy, type);
                case TargetType.TargetType_Prism:
                    return new PrismTarget(proxy, type);
                case TargetType.TargetType_PrismAdvanced:
                    return new PrismAdvancedTarget(proxy, type);
                case TargetType.TargetType_Brimeto360:
                    return new Brimeto360Target(proxy, type);
                case TargetType.TargetType_Brimeto360Passive:
                    return new Brimeto360PassiveTarget(proxy, type);
                case TargetType.TargetType_Cateye360Degree:
                    return new Cateye360DegreeTarget(proxy, type);
                case TargetType.TargetType_BrimetoMultiTrack:
                    return new MultiTrackTarget(proxy, type);
                case TargetType.TargetType_BrimetoMultiTrackPassive:
                    return new PassiveMultiTrackTarget(proxy, type);
                case TargetType.TargetType_BrimetoMultiTrackMachineControl:
                    return new MachineControlTarget(proxy, type);
                case TargetType.TargetType_BrimetoMultiTrackMachineControlSwitchToTarget:
                    return new MachineControlSwitchToTarget(proxy, type);
                case TargetType.TargetType_PrismFinelock:
                    return new PrismFinelockTarget(proxy, type);
                case TargetType.TargetType_PrismFinelockLongRange:
                    return new PrismFinelockLongRangeTarget(proxy, type);
                case TargetType.TargetType_PrismLongRange:
                    return new PrismLongRangeTarget(proxy, type);
                case TargetType.TargetType_GreenHighPowerLaser:
                    return new GreenHighPowerLaserTarget(proxy, type);
                case TargetType.TargetType_BrimetoActiveTrack360:
                    return new ActiveTrack360Target(proxy, type);
                case TargetType.TargetType_ReflectiveFoilSticker:
                    return new ReflectiveFoilStickerTarget(proxy, type);
                case TargetType.TargetType_CateyeSticker:
                    return new CateyeStickerTarget(proxy, type);
                case TargetType.TargetType_PrismId:
                    return new PrismIdTarget(proxy, type);
                case TargetType.TargetType_Prism360Degree:
                    return new Prism360DegreeTarget(proxy, type);
                case TargetType.TargetType_InstrumentTarget:
                    return new InstrumentTarget(proxy, type);
                case TargetType.TargetType_ImitationTarget:
                    return new ImitationTarget(proxy, type);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #region Member Variables

        /// <summary>
        /// Used for connection-state checks and as the owner passed to the listener container.
        /// </summary>
        private readonly ProxyTotalStation mSensor;
        /// <summary>
        /// Fetched once in the constructor and used by every later call, so its lifetime follows
        /// this object's.
        /// </summary>
        private readonly ISsiTargetsProxy mSsiTargets;
        /// <summary>
        /// Tracks the subscribed handlers for TargetChanged and registers the driver listener
        /// through the delegates it was given.
        /// </summary>
        private readonly ListenerBridgeContainer<TargetChangedEventArgs, TargetChangedListener> mTargetChangedProxyContainer;

        #endregion
    }
}
