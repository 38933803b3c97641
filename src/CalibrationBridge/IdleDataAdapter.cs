/*
 * Relays idle observation data from a total station's SSI proxy to .NET subscribers of
 * IdleDataChanged, along with calls that start and stop the stream. The proxy is fetched once in
 * the constructor, and its add and remove listener methods are given to a ListenerBridgeContainer
 * that maps event subscriptions onto proxy listeners. Each callback's observation container is
 * converted by TotalStationMeasurements before it is queued. Start and stop run under syncRoot and
 * set the inherited CurrentStreamingState to match how the proxy call ended.
 */
using System;
using System.Threading;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
	internal class IdleDataAdapter : SsiIdleDataBase
	{
		private class IdleDataChangedListener : IIdleDataChangedListenerProxy, IListenerBridge<IdleDataChangedEventArgs>
		{
			private IEventInvokeQueue<IdleDataChangedEventArgs> eventInvokeQueue;

			private EventHandler<IdleDataChangedEventArgs> eventHandler;

			public IEventInvokeQueue<IdleDataChangedEventArgs> EventInvokeQueue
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

			public EventHandler<IdleDataChangedEventArgs> EventHandler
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

			/// <summary>
			/// Conversion runs before the queue is checked, so each callback pays for it even when
			/// the event is dropped for lack of a queue; the local copy keeps the null test valid
			/// if the property is cleared concurrently.
			/// </summary>
			public override void onIdleDataChanged(IdleDataChangedEventProxy eventProxy)
			{
				IObservationContainer observationContainer = TotalStationMeasurements.ToObservationContainer(eventProxy.getObservationContainer());
				IEventInvokeQueue<IdleDataChangedEventArgs> eventInvokeQueue = this.EventInvokeQueue;
				if (eventInvokeQueue != null)
				{
					eventInvokeQueue.Enqueue(new IdleDataChangedEventArgs(observationContainer));
				}
			}
		}

		private readonly ProxyTotalStation sensor;

		private readonly object syncRoot = new object();

		private readonly ListenerBridgeContainer<IdleDataChangedEventArgs, IdleDataChangedListener> listeners;

		private readonly ISsiIdleDataProxy idleDataProxy;

		public override event EventHandler<IdleDataChangedEventArgs> IdleDataChanged
		{
			add
			{
				this.listeners.Add(value);
			}
			remove
			{
				this.listeners.Remove(value);
			}
		}

		/// <summary>
		/// Rejects a disconnected sensor before the proxy is requested, so a failed construction
		/// creates no listener container.
		/// </summary>
		public IdleDataAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.idleDataProxy = ISsiIdleDataProxy.getSsiIdleData(interfaceProxy);
			this.listeners = new ListenerBridgeContainer<IdleDataChangedEventArgs, IdleDataChangedListener>(sensor, this.idleDataProxy.addIdleDataChangedListener, this.idleDataProxy.removeIdleDataChangedListener);
		}

		/// <summary>
		/// On success the state passes through Starting to Started; a proxy failure resets it to
		/// Stopped and rethrows, so a failed start does not leave Starting in place.
		/// </summary>
		public override void StartStreamingIdleData()
		{
			object obj = this.syncRoot;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
				{
					throw new global::TorvaDor.NotConnectedException();
				}
				base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Starting;
				try
				{
					this.idleDataProxy.startStreamingIdleData();
					base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Started;
				}
				catch (Exception)
				{
					base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Stopped;
					throw;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// Stopping then Stopped on success; on a proxy failure the state returns to Started,
		/// treating the stream as still running, and the exception propagates.
		/// </summary>
		public override void StopStreamingIdleData()
		{
			object obj = this.syncRoot;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
				{
					throw new global::TorvaDor.NotConnectedException();
				}
				base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Stopping;
				try
				{
					this.idleDataProxy.stopStreamingIdleData();
					base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Stopped;
				}
				catch (Exception)
				{
					base.CurrentStreamingState = global::TorvaDor.Interfaces.StreamingState.Started;
					throw;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}
	}
}
