/*
 * Exposes a driver's multi-target search through the SsiMultiTargetSearchBase API. It checks the
 * connection, translates enum values between the public types and the proxy types with mapping
 * tables, wraps proxy search parameters in adapter objects, and unwraps them again when a search
 * is started. Each public event stores its handlers in a ListenerBridgeContainer, which is built
 * around the proxy's add and remove listener methods. The nested listener classes receive proxy
 * callbacks, convert the payload and enqueue it on their EventInvokeQueue. Parameters passed to
 * Search must be objects that hold a proxy, such as those built by CreateParameter.
 */
namespace CalibrationBridge
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Observations;
    using TorvaDor.Interfaces.TotalStation.Search;

    internal class MultiTargetSearchAdapter : SsiMultiTargetSearchBase
    {
        /// <summary>
        /// Used for the ConnectionState checks and handed to each listener container.
        /// </summary>
        private readonly ProxyTotalStation driver;
        private readonly ISsiMultiTargetSearchProxy multiTargetSearch;
        /// <summary>
        /// Cache for SupportedTypes. It stays null until the first read while connected, and
        /// nothing in this class clears it afterwards.
        /// </summary>
        private List<SearchParameterType> supportedTypes;
        private readonly ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener> searchStateChangedListeners;
        private readonly ListenerBridgeContainer<SearchObservationsEventArgs, SearchObservationsListener> searchObservationsListeners;
        private readonly ListenerBridgeContainer<SearchProgressEventArgs, SearchProgressListener> searchProgressListeners;

        public MultiTargetSearchAdapter(ProxyTotalStation driver, ISsiInterfaceProxy proxy)
        {
            this.driver = driver;
            // The search interface is obtained once from the generic proxy, and every later call
            // goes through it.
            this.multiTargetSearch = ISsiMultiTargetSearchProxy.getSsiMultiTargetSearch(proxy);
            // Each container receives the driver plus the proxy's add and remove methods as
            // delegates, so registering a listener with the proxy goes through the container.
            this.searchStateChangedListeners = new ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener>(this.driver, new Action<SearchStateChangedListener>(this.multiTargetSearch.addSearchStateChangedListener), new Action<SearchStateChangedListener>(this.multiTargetSearch.removeSearchStateChangedListener));
            this.searchObservationsListeners = new ListenerBridgeContainer<SearchObservationsEventArgs, SearchObservationsListener>(this.driver, new Action<SearchObservationsListener>(this.multiTargetSearch.addSearchObservationsListener), new Action<SearchObservationsListener>(this.multiTargetSearch.removeSearchObservationsListener));
            this.searchProgressListeners = new ListenerBridgeContainer<SearchProgressEventArgs, SearchProgressListener>(this.driver, new Action<SearchProgressListener>(this.multiTargetSearch.addSearchProgressListener), new Action<SearchProgressListener>(this.multiTargetSearch.removeSearchProgressListener));
        }

        /// <summary>
        /// The accessors forward to the container instead of a backing delegate field, so
        /// subscribing here reaches the proxy listener machinery.
        /// </summary>
        public override event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            add
            {
                this.searchStateChangedListeners.Add(value);
            }
            remove
            {
                this.searchStateChangedListeners.Remove(value);
            }
        }

        public override event EventHandler<SearchObservationsEventArgs> NewSearchObservations
        {
            add
            {
                this.searchObservationsListeners.Add(value);
            }
            remove
            {
                this.searchObservationsListeners.Remove(value);
            }
        }

        public override event EventHandler<SearchProgressEventArgs> NewSearchProgress
        {
            add
            {
                this.searchProgressListeners.Add(value);
            }
            remove
            {
                this.searchProgressListeners.Remove(value);
            }
        }

        protected override IEnumerable<SearchParameterType> SupportedTypes
        {
            get
            {
                // The check runs before the cache is consulted, so even a cached list is not
                // returned while disconnected.
                if (this.driver.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                if (this.supportedTypes != null)
                {
                    return this.supportedTypes;
                }
                // The proxy is queried only on the first connected read. Each proxy type is mapped
                // back to the public enum, and the resulting list is kept for later calls.
                SearchParameterTypeVector types = this.multiTargetSearch.listSupportedSearchParameterTypes();
                this.supportedTypes = new List<SearchParameterType>();
                foreach (SearchParameterTypeProxy type in types)
                {
                    this.supportedTypes.Add(TotalStationSearch.SearchParameterTypeMap.Map.MapValueToKey(type));
                }
                return this.supportedTypes;
            }
        }

        public override SearchState SearchState
        {
            get
            {
                // Unlike the other members, this has no connection check; it asks the proxy for
                // its state on every read and maps the result to the public enum.
                return SearchStateMappingTable.Map.MapValueToKey(this.multiTargetSearch.getSearchState());
            }
        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            if (this.driver.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The proxy parameter is created first, from the mapped type, and only then wrapped in
            // the adapter that matches the type. A type with no case reaches the default throw
            // after the proxy call has already been made.
            ISearchParameterProxy proxy = this.multiTargetSearch.createParameter(TotalStationSearch.SearchParameterTypeMap.Map.MapKeyToValue(parameterType));
            switch (parameterType)
            {
                case SearchParameterType.RelativeAngles:
                    return new SearchParameterRelativeAnglesAdapter(proxy);

                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngleAdapter(proxy);

                case SearchParameterType.AbsoluteAngles:
                    return new SearchParameterAbsoluteAnglesAdapter(proxy);

                case SearchParameterType.Mode:
                    return new SearchParameterModeAdapter(proxy);

                // ViewParameter and TargetModeParameter read their starting value from the new
                // proxy in their constructors.
                case SearchParameterType.View:
                    return new ViewParameter(proxy);

                case SearchParameterType.TargetMode:
                    return new TargetModeParameter(proxy);

                default:
                    throw new ArgumentOutOfRangeException("parameterType");
            }
        }

        public override void Search(IEnumerable<ISearchParameter> parameter)
        {
            if (this.driver.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            // Each parameter is unwrapped to its proxy object in input order. A null element or a
            // type that does not implement IProxyObjectHolder turns into a null holder. For
            // [ViewParameter, foreign subclass], the first is added and the second throws
            // ArgumentException before search is called, so no search starts.
            SearchParameterVector vector = new SearchParameterVector();
            foreach (IProxyObjectHolder<ISearchParameterProxy> holder in parameter.Select(p => p as IProxyObjectHolder<ISearchParameterProxy>))
            {
                if (holder == null)
                {
                    throw new ArgumentException("Unknown SearchParameter subclass", "parameter");
                }
                vector.Add(holder.ProxyObject);
            }
            this.multiTargetSearch.search(vector);
        }

        public override void CancelSearch()
        {
            if (this.driver.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The proxy search is cancelled only while connected; otherwise NotConnectedException
            // is thrown first.
            this.multiTargetSearch.cancelSearch();
        }

        /// <summary>
        /// Two-way map covering the two search states, used both by SearchState and by the
        /// state-changed listener.
        /// </summary>
        private class SearchStateMappingTable : MappingTable<SearchStateMappingTable, SearchState, SearchStateProxy>
        {
            protected override void Fill()
            {
                base.Add(SearchState.NotSearching, SearchStateProxy.SS_NotSearching);
                base.Add(SearchState.Searching, SearchStateProxy.SS_Searching);
            }
        }

        /// <summary>
        /// Receives state callbacks from the proxy. The EventInvokeQueue and EventHandler
        /// properties are set from outside this class.
        /// </summary>
        private class SearchStateChangedListener : ISearchStateChangedListenerProxy, IListenerBridge<SearchStateChangedEventArgs>
        {
            public IEventInvokeQueue<SearchStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<SearchStateChangedEventArgs> EventHandler { get; set; }

            public override void searchStateChanged(SearchStateChangedEventProxy e)
            {
                // The queue is copied to a local once, so the null check and the Enqueue see the
                // same reference. With no queue, the callback is dropped.
                IEventInvokeQueue<SearchStateChangedEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                // The proxy state is mapped to the public enum before it is queued.
                eventInvokeQueue.Enqueue(new SearchStateChangedEventArgs(SearchStateMappingTable.Map.MapValueToKey(e.getSearchState())));
            }
        }

        private class SearchObservationsListener : ISearchObservationsListenerProxy, IListenerBridge<SearchObservationsEventArgs>
        {
            public IEventInvokeQueue<SearchObservationsEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<SearchObservationsEventArgs> EventHandler { get; set; }

            public override void observationSearch(SearchObservationsEventProxy e)
            {
                IEventInvokeQueue<SearchObservationsEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                // The proxy observation is converted with
                // TotalStationMeasurements.ToObservationContainer before it is queued.
                eventInvokeQueue.Enqueue(new SearchObservationsEventArgs(TotalStationMeasurements.ToObservationContainer(e.getObservation())));
            }
        }

        private class SearchProgressListener : ISearchProgressListenerProxy, IListenerBridge<SearchProgressEventArgs>
        {
            public IEventInvokeQueue<SearchProgressEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<SearchProgressEventArgs> EventHandler { get; set; }

            public override void searchProgressChanged(SearchProgressEventProxy e)
            {
                IEventInvokeQueue<SearchProgressEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                // The progress value from the proxy is passed through without conversion.
                eventInvokeQueue.Enqueue(new SearchProgressEventArgs(e.getSearchProgress()));
            }
        }
    }
}
