using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor.DriverCommon.Core;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// An instrument that does not support tracking, can implement this abstract class optimized for current .NET Frameworks.
	/// </summary>
	public abstract class SsiTrackingBase : ISsiTracking
	{
		/// <summary>
		/// Both delegate fields start null, which means no subscribers; the raise helpers check for
		/// null before invoking.
		/// </summary>
		private EventHandler<TrackingStateChangedEventArgs> _trackingStateChanged;
		private EventHandler<TrackingObservationsEventArgs> _newTrackingObservations;

		/// <summary>
		/// Starts as NotTracking; only the protected setter changes it, and each change raises
		/// TrackingStateChanged.
		/// </summary>
		private TrackingState _trackingState = TrackingState.NotTracking;

		/// <summary>
		/// Lists the supported tracking modes
		/// </summary>
		/// <seealso cref="TrackingMode"/>
		public abstract IEnumerable<TrackingMode> ListSupportedTrackingModes();

		/// <summary>
		/// Should return <c>true</c> is the target is supported by the tracking instrument.
		/// </summary>
		public abstract bool IsTargetSupported(ITarget target);

		/// <summary>
		/// Should return <c>true</c> is the target is supported by the tracking instrument.
		/// </summary>
		public abstract bool IsTargetSupported(ITarget target, TrackingMode speed);

		/// <summary>
		/// Start tracking the default target (or can be a prism, if only one target is supported).
		/// <para>If only one target type is supported the target with the correct pre configured antenna height will be automatically be chosen.</para>
		/// If more than one target type is supported the default target with <see cref="Targets.TargetHeightType.UsePreConfigured"/> type is chosen.
		/// <para>
		/// Start tracking with the default speed.
		/// </para>
		/// </summary>
		/// <exception cref="TorvaDor.Core.SsiInterfaceException">Throws an SsiInterfaceException if something went wrong during the tracking process.</exception>
		/// <exception cref="System.InvalidOperationException">Throws an InvalidOperationException if the current target is not supported or if no suitable target was found.</exception>
		public abstract void StartTracking();

		/// <summary>
		/// Start tracking with specified tracking mode.
		/// </summary>
		/// <exception cref="TorvaDor.Core.SsiInterfaceException">Throws an SsiInterfaceException if something went wrong during the tracking process.</exception>
		/// <exception cref="System.InvalidOperationException">Throws an InvalidOperationException if the current target is not supported or if no suitable target was found.</exception>
		/// <seealso cref="TrackingMode"/>
		public abstract void StartTracking(TrackingMode speed);

		/// <summary>
		/// Stop the current tracking.
		/// </summary>
		public abstract void StopTracking();

		/// <summary>
		/// A totalstation driver that does not support tracking can implement this class.
		/// </summary>
		protected SsiTrackingBase()
		{
		}

		/// <summary>
		/// Fires when tracking state has been changed.
		/// </summary>
		public virtual event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged
		{
			// Lock-free subscribe: a compare-and-swap on the field retries until no other thread
			// has replaced the delegate since the snapshot, so concurrent adds are never lost.
			add
			{
				EventHandler<TrackingStateChangedEventArgs> snapshot;
				var current = _trackingStateChanged;
				do
				{
					snapshot = current;
					var updated = (EventHandler<TrackingStateChangedEventArgs>)Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref _trackingStateChanged, updated, snapshot);
				}
				while (current != snapshot);
			}
			// Same retry loop as add. Removing an unknown handler is a no-op, and removing the
			// last one leaves the field null.
			remove
			{
				EventHandler<TrackingStateChangedEventArgs> snapshot;
				var current = _trackingStateChanged;
				do
				{
					snapshot = current;
					var updated = (EventHandler<TrackingStateChangedEventArgs>)Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref _trackingStateChanged, updated, snapshot);
				}
				while (current != snapshot);
			}
		}

		/// <summary>
		/// Gets the state of the tracking.
		/// </summary>
		public virtual TrackingState TrackingState
		{
			get
			{
				return _trackingState;
			}

			// Notifies on every assignment, including repeats of the same state. Handlers run
			// synchronously on the thread that sets the state.
			protected set
			{
				_trackingState = value;
				RaiseTrackingStateChanged(this, new TrackingStateChangedEventArgs(value));
			}
		}

		/// <summary>
		/// Fires when new tracking observations are available.
		/// </summary>
		public virtual event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations
		{
			// Same compare-and-swap pattern as TrackingStateChanged, so a subscription racing with
			// the drivers' raise calls is never dropped.
			add
			{
				EventHandler<TrackingObservationsEventArgs> snapshot;
				var current = _newTrackingObservations;
				do
				{
					snapshot = current;
					var updated = (EventHandler<TrackingObservationsEventArgs>)Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref _newTrackingObservations, updated, snapshot);
				}
				while (current != snapshot);
			}
			remove
			{
				EventHandler<TrackingObservationsEventArgs> snapshot;
				var current = _newTrackingObservations;
				do
				{
					snapshot = current;
					var updated = (EventHandler<TrackingObservationsEventArgs>)Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref _newTrackingObservations, updated, snapshot);
				}
				while (current != snapshot);
			}
		}

		/// <summary>
		/// Returns if the specified <see cref="TrackingMode"/> is supported
		/// </summary>
		/// <param name="mode">The <see cref="TrackingMode"/>.</param>
		/// <returns>Returns <c>true</c> if the specified <see cref="TrackingMode"/> is supported by this instrument.</returns>
		/// <exception cref="TorvaDor.Core.SsiInterfaceException">Throws an SsiInterfaceException if something went wrong during the receive process.</exception>
		public virtual bool IsSupported(TrackingMode mode)
		{
			// Rebuilt from ListSupportedTrackingModes on each call; an empty list makes every mode
			// unsupported.
			return ListSupportedTrackingModes().Contains(mode);
		}

		/// <summary>
		/// Begins an  asynchronous operation to start the tracking.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStartTracking(AsyncCallback callback, object state)
		{
			// Binds to the parameterless StartTracking, so the target and speed choice is left to
			// the derived class.
			return AsyncHelper.BeginMethod(StartTracking, callback, state);
		}

		/// <summary>
		/// Begins an  asynchronous operation to start the tracking.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStartTracking(AsyncCallback callback)
		{
			return BeginStartTracking(callback, null);
		}

		/// <summary>
		/// Begins an  asynchronous operation to start the tracking.
		/// </summary>
		/// <param name="speed">The tracking mode.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state)
		{
			// The overload picks StartTracking(TrackingMode) because of the extra speed argument
			// passed to AsyncHelper.
			return AsyncHelper.BeginMethod(StartTracking, speed, callback, state);
		}

		/// <summary>
		/// Begins an  asynchronous operation to start the tracking.
		/// </summary>
		/// <param name="speed">The tracking mode.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback)
		{
			return BeginStartTracking(speed, callback, null);
		}

		/// <summary>
		/// Cancel the asynchronous operation.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</param>
		/// <exception cref="TorvaDor.Core.SsiInterfaceException">Throws an SsiInterfaceException if something went wrong during the tracking process.. Refer to the InnerException property for the actual error that occurred.</exception>
		/// <exception cref="System.InvalidOperationException">Throws an InvalidOperationException if the current target is not supported or if no suitable target was found.</exception>
		/// <remarks>The <see cref="EndStartTracking(IAsyncResult)"/> method waits for the pending asynchronous operation to complete before it returns,
		/// even if the operation was started using the <see cref="BeginStartTracking(AsyncCallback, object)"/> overload that provides a callback method to be invoked when the operation is complete.
		/// <para>
		/// When your application calls <see cref="EndStartTracking(IAsyncResult)"/>, the system will use the <see cref="AsyncCallback"/> class to wait for the asynchronous
		/// operation to complete if it has not already done so. The <see cref="EndStartTracking(IAsyncResult)"/> method then retrieves the return value of the asynchronous method.
		/// </para>
		/// </remarks>
		public virtual void EndStartTracking(IAsyncResult asyncResult)
		{
			// Waits for the start to finish; the InvalidOperationException from StartTracking
			// reaches the caller here.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// Begins an  asynchronous operation to stop the tracking.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStopTracking(AsyncCallback callback, object state)
		{
			// StopTracking runs under AsyncHelper; EndStopTracking waits for it to complete.
			return AsyncHelper.BeginMethod(StopTracking, callback, state);
		}

		/// <summary>
		/// Begins an  asynchronous operation to stop the tracking.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginStopTracking(AsyncCallback callback)
		{
			return BeginStopTracking(callback, null);
		}

		/// <summary>
		/// Cancel the asynchronous operation.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</param>
		/// <exception cref="TorvaDor.Core.SsiInterfaceException">Throws an SsiInterfaceException if something went wrong during the tracking process. Refer to the InnerException property for the actual error that occurred.</exception>
		/// <remarks>The <see cref="EndStopTracking(IAsyncResult)"/> method waits for the pending asynchronous operation to complete before it returns,
		/// even if the operation was started using the <see cref="BeginStopTracking(AsyncCallback, object)"/> overload that provides a callback method to be invoked when the operation is complete.
		/// <para>
		/// When your application calls <see cref="EndStopTracking(IAsyncResult)"/>, the system will use the <see cref="AsyncCallback"/> class to wait for the asynchronous
		/// operation to complete if it has not already done so. The <see cref="EndStopTracking(IAsyncResult)"/> method then retrieves the return value of the asynchronous method.
		/// </para>
		/// </remarks>
		public virtual void EndStopTracking(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// The local copy guards against a handler being removed between the null check and the
		/// invoke.
		/// </summary>
		private void RaiseTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
		{
			var eventHandler = _trackingStateChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		/// <summary>
		/// This method should be called by derived class whenever new observations are retrieved.
		/// </summary>
		protected virtual void OnNewTrackingObservations(TrackingObservationsEventArgs e)
		{
			// Derived drivers call this for each batch of observations; the sender is always this
			// instance, and handlers run synchronously on the driver's thread.
			var eventHandler = _newTrackingObservations;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}

		/// <summary>
		/// Gets the interface type. The driver must return the Interface type it implements.
		/// </summary>
		public InterfaceType InterfaceType
		{
			// Not virtual, unlike the measurement base, so derived drivers cannot change the
			// reported interface type.
			get
			{
				return InterfaceTypeTotalStation.Tracking;
			}
		}
	}
}
