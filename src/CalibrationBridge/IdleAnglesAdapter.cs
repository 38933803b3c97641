/*
 * Bridges a total station's idle angle readings from the SSI proxy to .NET callers, both on demand
 * and as a stream of events. The constructor fetches the idle-angles proxy and hands its add and
 * remove listener methods to a ListenerBridgeContainer, which backs the IdleAnglesChanged event.
 * Each proxy callback is converted to SphericalAngles and placed on the listener's event queue.
 * Start and stop calls are serialized on syncRoot and keep the inherited CurrentStreamingState in
 * step with the outcome of the proxy call.
 */
using System;
using System.Threading;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;

namespace CalibrationBridge
{
	internal class IdleAnglesAdapter : SsiIdleAnglesBase
	{
		/// <summary>
		/// Receives proxy callbacks and converts them; its queue and handler are plain settable
		/// slots that are filled from outside this class.
		/// </summary>
		private class IdleAnglesChangedListener : IIdleAnglesChangedListenerProxy, IListenerBridge<IdleAnglesEventArgs>
		{
			private IEventInvokeQueue<IdleAnglesEventArgs> eventInvokeQueue;

			private EventHandler<IdleAnglesEventArgs> eventHandler;

			public IEventInvokeQueue<IdleAnglesEventArgs> EventInvokeQueue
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

			public EventHandler<IdleAnglesEventArgs> EventHandler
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

			public override void onIdleAnglesChanged(IdleAnglesChangedEventProxy eventProxy)
			{
				SphericalAnglesProxy angles = eventProxy.getAngles();
				// Copying the property into a local means a queue cleared by another thread
				// between the null test and Enqueue cannot cause a null dereference; with no
				// queue, the reading is converted and then dropped.
				IEventInvokeQueue<IdleAnglesEventArgs> eventInvokeQueue = this.EventInvokeQueue;
				if (eventInvokeQueue != null)
				{
					eventInvokeQueue.Enqueue(new IdleAnglesEventArgs(new SphericalAngles(angles.getHorizontalAngle(), angles.getVerticalAngle())));
				}
			}
		}

		private readonly ProxyTotalStation sensor;

		private readonly object syncRoot = new object();

		private readonly ListenerBridgeContainer<IdleAnglesEventArgs, IdleAnglesChangedListener> listeners;

		private readonly ISsiIdleAnglesProxy idleAnglesProxy;

		public override event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged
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
		/// The listener container is built after the proxy because it holds the proxy's add and
		/// remove listener methods; event subscriptions go through the container rather than
		/// straight to the proxy.
		/// </summary>
		public IdleAnglesAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
		{
			this.sensor = sensor;
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			this.idleAnglesProxy = ISsiIdleAnglesProxy.getSsiIdleAngles(interfaceProxy);
			this.listeners = new ListenerBridgeContainer<IdleAnglesEventArgs, IdleAnglesChangedListener>(sensor, this.idleAnglesProxy.addIdleAnglesChangedListener, this.idleAnglesProxy.removeIdleAnglesChangedListener);
		}

		public override SphericalAngles GetIdleAngles()
		{
			if (this.sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
			{
				throw new global::TorvaDor.NotConnectedException();
			}
			SphericalAnglesProxy idleAngles = this.idleAnglesProxy.getIdleAngles();
			return new SphericalAngles(idleAngles.getHorizontalAngle(), idleAngles.getVerticalAngle());
		}

		/// <summary>
		/// State moves to Starting and then Started on success; if the proxy throws, it falls back
		/// to Stopped and the exception is rethrown. A connection failure throws before any state
		/// change.
		/// </summary>
		public override void StartStreamingIdleAngles()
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
					this.idleAnglesProxy.startStreamingIdleAngles();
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
		/// Mirrors the start path: Stopping then Stopped, or back to Started when the proxy call
		/// fails, with the exception rethrown.
		/// </summary>
		public override void StopStreamingIdleAngles()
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
					this.idleAnglesProxy.stopStreamingIdleAngles();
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
