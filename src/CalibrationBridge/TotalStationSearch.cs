/*
 * Connects the target search feature of a connected total station to an SSI search proxy fetched
 * in the constructor. Public enums are translated to and from proxy enums through
 * SearchParameterTypeMap and SearchStateMap. CreateParameter returns adapter objects that hold
 * their proxy, and Search and IsTargetSupported accept only such holders so they can pass the
 * proxy on. SearchStateChanged subscriptions are kept in a ListenerBridgeContainer built with the
 * proxy's add and remove listener methods. SearchStateChangedListener turns proxy callbacks into
 * event args placed on an invoke queue. The methods throw NotConnectedException when not
 * connected; the SearchState property and the event accessors do not check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalibrationBridge 
{
	internal class TotalStationSearch : TorvaDor.DriverCommon.Interfaces.TotalStation.Search.SsiSearchBase
	{
		/// <summary>
		/// There is no delegate field: adding and removing handlers goes straight to
		/// stateChangedListeners.
		/// </summary>
		public override event EventHandler<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> SearchStateChanged 
		{
			add
			{
				stateChangedListeners.Add(value);
			}
			remove
			{
				stateChangedListeners.Remove(value);
			}
		}
		
		public override TorvaDor.Interfaces.TotalStation.Search.SearchState SearchState 
		{
			get
			{
				// Asks the device on every read and, unlike the methods, does not check the
				// connection first.
				return ((TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchStateMap, TorvaDor.Interfaces.TotalStation.Search.SearchState, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateProxy>.Map).MapValueToKey(searchProxy.getSearchState()));
			}
		}
		
		public TotalStationSearch(ProxyTotalStation sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			
			if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			searchProxy = TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiSearchProxy.getSsiSearch(interfaceProxy);
			// The container is created after searchProxy is set, because it receives that proxy's
			// add and remove listener methods as delegates, together with the sensor.
			stateChangedListeners = new TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs, TotalStationSearch.SearchStateChangedListener>(this.sensor, new Action<TotalStationSearch.SearchStateChangedListener>(searchProxy.addSearchStateChangedListener), new Action<TotalStationSearch.SearchStateChangedListener>(searchProxy.removeSearchStateChangedListener));
		}
		
		public override IEnumerable<TorvaDor.Interfaces.TotalStation.Search.SearchParameterType> ListSupportedParameterTypes()
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			// The proxy list is fetched now, but each value is mapped lazily as the caller
			// enumerates, with no further connection check.
			return searchProxy.listSupportedParameterTypes().Select(delegate (TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy proxyValue) {
				return ((TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchParameterTypeMap, TorvaDor.Interfaces.TotalStation.Search.SearchParameterType, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy>.Map).MapValueToKey(proxyValue));
			});
		}
		
		public override TorvaDor.Interfaces.TotalStation.Search.ISearchParameter CreateParameter(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType parameterType)
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			// The public type is mapped to its proxy value and the device creates the parameter.
			// The switch below then picks the adapter class for the same public type.
			TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy parameterProxy = searchProxy.createParameter(((TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchParameterTypeMap, TorvaDor.Interfaces.TotalStation.Search.SearchParameterType, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy>.Map).MapKeyToValue(parameterType)));
			
			// Each of the eight types in SearchParameterTypeMap has a case here. A type added to
			// the map without a case reaches ArgumentOutOfRangeException after the device has
			// already created its parameter.
			switch (parameterType) 
			{
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeRelativeAngles:
					return new SearchParameterRelativeAnglesAdapter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeLineOfSight:
					return new SearchParameterLineOfSightAdapter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeHorizontalAngle:
					return new SearchParameterHorizontalAngleAdapter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeAbsoluteAngles:
					return new SearchParameterAbsoluteAnglesAdapter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeSearchMode:
					return new SearchParameterModeAdapter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeSearchView:
					return new ViewParameter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeTargetMode:
					return new TargetModeParameter(parameterProxy);
					
				case TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeRelativeAnglesLongRange:
					return new SearchParameterRelativeAnglesLongRangeAdapter(parameterProxy);
			}
			
			throw new ArgumentOutOfRangeException("parameterType");
		}
		
		public override bool IsTargetSupported(TorvaDor.Interfaces.TotalStation.Targets.ITarget target)
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			if (target == null)
				throw new ArgumentNullException("target");
			
			// Only targets that expose their ITargetProxy can be checked by the device; any other
			// ITarget implementation is rejected.
			TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.ITargetProxy> targetHolder = target as TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.ITargetProxy>;
			
			if (targetHolder == null)
				throw new ArgumentException("Unknown Target subclass", "target");
			
			return searchProxy.isTargetSupported(targetHolder.ProxyObject);
		}
		
		public override void Search(TorvaDor.Interfaces.TotalStation.Search.ISearchParameter parameter)
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			if (parameter == null)
				throw new ArgumentNullException("parameter");
			
			// The field is assigned before the null check. A rejected parameter therefore leaves
			// activeParameter null, and an accepted one stays stored after the search starts.
			activeParameter = parameter as TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy>;
			
			if (activeParameter == null)
				throw new ArgumentException("Unknown SearchParameter subclass", "parameter");
			
			searchProxy.search(activeParameter.ProxyObject);
		}
		
		public override void CancelSearch()
		{
			if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
				throw new TorvaDor.NotConnectedException();
			
			// Goes straight to the proxy without using activeParameter.
			searchProxy.cancelSearch();
		}

		/// <summary>
		/// Links each public SearchParameterType to its proxy value. ListSupportedParameterTypes
		/// maps proxy to public, and CreateParameter maps public to proxy.
		/// </summary>
		internal class SearchParameterTypeMap : TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchParameterTypeMap, TorvaDor.Interfaces.TotalStation.Search.SearchParameterType, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy>
		{
			protected override void Fill()
			{
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeRelativeAngles, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_RelativeAngles);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeHorizontalAngle, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_HorizontalAngle);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeLineOfSight, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_LineOfSight);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeRelativeAnglesLongRange, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_RelativeAnglesLongRange);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeAbsoluteAngles, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_AbsoluteAngles);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeSearchMode, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_SearchMode);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeTargetMode, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_TargetMode);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchParameterType.SearchParameterTypeSearchView, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchParameterTypeProxy.SPT_SearchView);
			}

			public SearchParameterTypeMap()
			{
			}
		}
		
		/// <summary>
		/// Two-pair table for searching and not searching, used by the SearchState property and by
		/// SearchStateChangedListener.
		/// </summary>
		internal class SearchStateMap : TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchStateMap, TorvaDor.Interfaces.TotalStation.Search.SearchState, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateProxy>
		{
			protected override void Fill()
			{
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchState.SearchStateSearching, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateProxy.SS_Searching);
				base.Add(TorvaDor.Interfaces.TotalStation.Search.SearchState.SearchStateNotSearching, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateProxy.SS_NotSearching);
			}

			public SearchStateMap()
			{
			}
		}
		
		/// <summary>
		/// Listener on the proxy side. EventInvokeQueue and EventHandler are set from outside
		/// through IListenerBridge; this class itself only reads the queue.
		/// </summary>
		private class SearchStateChangedListener : TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchStateChangedListenerProxy, TorvaDor.DriverProxy.Common.Bridge.IListenerBridge<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs>
		{
			public TorvaDor.DriverProxy.Common.Bridge.IEventInvokeQueue<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> EventInvokeQueue
			{
				get
				{
					return this.eventInvokeQueue;
				}
				set
				{
					this.eventInvokeQueue = value;
				}
			}
			
			public EventHandler<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> EventHandler
			{
				get
				{
					return this.eventHandler;
				}
				set
				{
					this.eventHandler = value;
				}
			}
			
			public override void searchStateChanged(TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateChangedEventProxy eventProxy)
			{
				// The queue is read once into a local, so a reset to null between the check and
				// Enqueue cannot cause a NullReferenceException.
				TorvaDor.DriverProxy.Common.Bridge.IEventInvokeQueue<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> queue = this.EventInvokeQueue;
				
				// Callbacks that arrive while no queue is assigned are dropped.
				if (queue == null)
					return;
				
				// The listener never calls EventHandler itself. It only enqueues args holding the
				// mapped state.
				queue.Enqueue(new TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs(((TorvaDor.DriverCommon.MappingTable<TotalStationSearch.SearchStateMap, TorvaDor.Interfaces.TotalStation.Search.SearchState, TorvaDor.DriverProxy.TotalStation.Wrapper.SearchStateProxy>.Map).MapValueToKey(eventProxy.getSearchState()))));
			}

			public SearchStateChangedListener()
			{
			}

			private TorvaDor.DriverProxy.Common.Bridge.IEventInvokeQueue<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> eventInvokeQueue;
			private EventHandler<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs> eventHandler;
		}

		private readonly TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiSearchProxy searchProxy;
		private readonly ProxyTotalStation sensor;
		private readonly TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Search.SearchStateChangedEventArgs, TotalStationSearch.SearchStateChangedListener> stateChangedListeners;
		/// <summary>
		/// The holder taken from the last parameter given to Search.
		/// </summary>
		private TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy> activeParameter;
	}
}
