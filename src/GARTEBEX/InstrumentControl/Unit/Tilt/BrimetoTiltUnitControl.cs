/*
 * Wraps a sensor's tilt interface as a unit control. The constructor reads the sensor's first tilt
 * state and subscribes to its tilt and tilt-state events. Those events are mapped to this
 * program's TiltState and TiltData and handed to registered action lists. Streaming is only a
 * local flag: Start/StopStreaming step StreamingState through its intermediate states and notify
 * subscribers, and OnTiltChanged drops readings unless the flag is Streaming. Compensator calls go
 * to an optional compensator interface and cache the result. Dispose(true) unsubscribes from the
 * sensor, clears the lists and removes the unit from BrimetoInstrumentControl.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorvaDor;
using TorvaDor.Interfaces.Tilt;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.Model.Raw;

// ReSharper disable once CheckNamespace

namespace GARTEBEX.InstrumentControl.Unit.Tilt
{
	using Angle = GARTEBEX.Model.Raw.Angle;

	public sealed class BrimetoTiltUnitControl : BaseBrimetoInterfaceUnitControl, ITiltUnitControl
	{
		#region Private Fields

		private const string AlreadyDisposed = "'Tilt' unit is already disposed.";
		private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Tilt' unit)";
		private const string NotSupportedCompensator = "Tilt compensator is not supported.";
		private const string InvalidCompensatorState = "Invalid compensator state was specified.";

		/// <summary>
		/// Null when the sensor offers no tilt interface; then no tilt events arrive and TiltState
		/// stays Ok. Set to null on dispose.
		/// </summary>
		private ISsiTilt _ssiTilt;

		/// <summary>
		/// Null means the compensator is unsupported. CheckCompensatorSupported and every
		/// compensator operation rely on this.
		/// </summary>
		private ISsiTiltCompensator _ssiTiltCompe;

		private CompensatorState _compensatorState;

		/// <summary>
		/// True until the first read of CompensatorState or a successful SetCompensatorState. Only
		/// then is the sensor consulted.
		/// </summary>
		private bool _isFirstCompensatorState = true;

		#endregion

		#region Public Properties

		public String ControllerId { get; }

		public UnitType UnitType { get { return UnitType.Tilt; } }

		public StreamingState StreamingState { get; private set; }

		public CompensatorState CompensatorState
		{
			get
			{
				// The first get asks the sensor once. If the compensator is absent or reports
				// disabled, the cached field keeps its default value. Later gets return the cache
				// without touching the sensor.
				if (_isFirstCompensatorState)
				{
					_isFirstCompensatorState = false;
					if ((_ssiTiltCompe != null) && (_ssiTiltCompe.IsCompensatorEnabled))
					{
						_compensatorState = CompensatorState.Enabled;
					}
				}

				return _compensatorState;
			}
		}

		public TiltState TiltState { get; private set; } = TiltState.Ok;

		public Boolean Disposed { get; private set; }

		#endregion

		#region Private Methods

		private BrimetoTiltUnitControl()
		{
		}

		private readonly List<Action<TiltData>> _tiltDataEvents = new List<Action<TiltData>>();
		private readonly List<Action<StreamingState>> _streamingStateEvents = new List<Action<StreamingState>>();
		private readonly List<Action<TiltState>> _tiltStateEvents = new List<Action<TiltState>>();

		internal BrimetoTiltUnitControl(ISensor sensor, String controllerId)
		{
			ControllerId = controllerId;

			// GetInterface may return null, and the whole tilt setup below is skipped in that
			// case.
			_ssiTilt = sensor.GetInterface<ISsiTilt>();
			if (_ssiTilt != null)
			{
				// 최초에 Tilt State 를 확인하기 위해.
				switch (_ssiTilt.GetTilt().State)
				{
					case TorvaDor.Interfaces.Tilt.TiltState.SensorOff:
						TiltState = TiltState.SensorOff;
						break;
					case TorvaDor.Interfaces.Tilt.TiltState.Overload:
						TiltState = TiltState.Overload;
						break;
					case TorvaDor.Interfaces.Tilt.TiltState.OvershootTB:
						TiltState = TiltState.OverShootTiltAndSensorOff;
						break;
					case TorvaDor.Interfaces.Tilt.TiltState.OK:
						TiltState = TiltState.Ok;
						break;
					case TorvaDor.Interfaces.Tilt.TiltState.Unknown:
						TiltState = TiltState.OutOfRange;
						break;
				}

				// Removing the handlers before adding them means they are attached only once per
				// interface instance.
				_ssiTilt.TiltChanged -= OnTiltChanged;
				_ssiTilt.TiltStateChanged -= OnTiltStateChanged;
				_ssiTilt.TiltChanged += OnTiltChanged;
				_ssiTilt.TiltStateChanged += OnTiltStateChanged;
			}

			_ssiTiltCompe = sensor.GetInterface<ISsiTiltCompensator>();
		}

		// Sometimes called, sometimes not called.
		~BrimetoTiltUnitControl()
		{
			// Dispose(false) runs no cleanup, because every step in Dispose(Boolean) sits inside
			// the disposing branch.
			TaskPool.Run(() => { Dispose(false); });
		}

		#endregion

		#region Dispose

		public void Dispose()
		{
			TaskPool.Run(() => { Dispose(true); });
		}

		private void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				// A second Dispose(true) returns here, so the cleanup and RemoveUnit run once.
				if (Disposed)
				{
					return;
				}

				Disposed = true;

				// Subscribers hear Stopping and then NotStreaming before their lists are cleared.
				// Starting from NotStreaming, Stopping is still sent, because it differs from the
				// current state.
				NotifyStreamingState(StreamingState.Stopping);
				NotifyStreamingState(StreamingState.NotStreaming);
				// Release event delegate list.
				lock (_streamingStateEvents)
				{
					_streamingStateEvents.Clear();
				}

				lock (_tiltDataEvents)
				{
					_streamingStateEvents.Clear();
				}

				lock (_tiltStateEvents)
				{
					_tiltStateEvents.Clear();
				}

				// The handlers are detached before the references are dropped, so the sensor no
				// longer calls into this disposed instance.
				if (_ssiTilt != null)
				{
					_ssiTilt.TiltChanged -= OnTiltChanged;
					_ssiTilt.TiltStateChanged -= OnTiltStateChanged;
				}

				_ssiTilt = null;
				_ssiTiltCompe = null;

				BrimetoInstrumentControl.RemoveUnit(this);

				Log.Write(LogLevel.Debug, "Tilt's unit control disposed.");
			}
		}

		/// <summary>
		/// Reports failure by logging and returning false rather than throwing. IsActive comes from
		/// the base class.
		/// </summary>
		private bool DisposedCheck()
		{
			if (Disposed)
			{
				Log.Write(LogLevel.Error, AlreadyDisposed);
				return false;
			}

			if (!IsActive)
			{
				Log.Write(LogLevel.Error, InstrumentIsNotActive);
				return false;
			}

			return true;
		}

		#endregion

		#region Interface ITiltUnitControl Members

		/// <summary>
		/// Tilt 정보를 Streaming 하는 동작을 시작합니다.
		/// </summary>
		public Boolean StartStreaming()
		{
			// A false Wait returns before the try, so Release in finally only pairs with a Wait
			// that succeeded.
			if (!ControllerId.Wait())
			{
				return false;
			}

			try
			{
				if (!DisposedCheck())
				{
					return false;
				}

				Log.Write(LogLevel.Trace, "ITiltUnitControl::StartStreaming()");

				// When already streaming, it returns true without sending notifications again.
				if (StreamingState == StreamingState.Streaming)
				{
					Log.Write(LogLevel.Trace, "Start tilt streaming successfully. (already started.)");
					return true;
				}

				// No sensor call is made. Setting the flag is what lets OnTiltChanged start
				// forwarding readings.
				NotifyStreamingState(Unit.StreamingState.Starting);
				NotifyStreamingState(Unit.StreamingState.Streaming);

				return StreamingState == StreamingState.Streaming;
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to start tilt streaming.", e);
			}
			finally
			{
				ControllerId.Release();
			}

			return false;
		}

		public async Task<Boolean> StartStreamingAsync()
		{
			// Runs the synchronous method on a thread-pool task. Its lock and checks are
			// unchanged.
			return await Task.Run(() => { return StartStreaming(); });
		}

		/// <summary>
		/// Tilt 정보를 Streaming 하는 동작을 중지합니다.
		/// </summary>
		public Boolean StopStreaming()
		{
			return StopStreaming(false);
		}

		/// <summary>
		/// Passing true skips DisposedCheck. The public overload always passes false.
		/// </summary>
		private Boolean StopStreaming(Boolean disposing)
		{
			if (!ControllerId.Wait())
			{
				return false;
			}

			try
			{
				if (!disposing && !DisposedCheck())
				{
					return false;
				}

				Log.Write(LogLevel.Trace, "ITiltUnitControl::StopStreaming()");

				if (StreamingState == StreamingState.NotStreaming)
				{
					Log.Write(LogLevel.Trace, "Stop tilt streaming successfully. (already stopped.)");
					return true;
				}

				NotifyStreamingState(Unit.StreamingState.Stopping);
				NotifyStreamingState(Unit.StreamingState.NotStreaming);

				return true;
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to stop tilt streaming.", e);
			}
			finally
			{
				ControllerId.Release();
			}

			return false;
		}

		public async Task<Boolean> StopStreamingAsync()
		{
			return await Task.Run(() => { return StopStreaming(); });
		}

		/// <summary>
		/// Tilt 정보에 Compensator 값을 변경합니다.
		/// </summary>
		/// <param name="compensatorState">Compensator</param>
		/// <returns>성공 여부 True of False</returns>
		public Boolean SetCompensatorState(CompensatorState compensatorState)
		{
			return SetCompensatorState(ControllerId, compensatorState);
		}

		/// <summary>
		/// The key passed in replaces ControllerId for Wait and Release. The activity and support
		/// checks run before the Wait, so an unsupported compensator throws
		/// InvalidOperationException with nothing to release.
		/// </summary>
		internal Boolean SetCompensatorState(String mutexKey, CompensatorState compensatorState)
		{
			if (!IsActive)
			{
				Log.Write(LogLevel.Error, InstrumentIsNotActive);
				return false;
			}

			if (!CheckCompensatorSupported())
			{
				throw new InvalidOperationException(NotSupportedCompensator);
			}

			if (!mutexKey.Wait())
			{
				return false;
			}

			try
			{
				if (!DisposedCheck())
				{
					return false;
				}

				Log.Write(LogLevel.Trace, string.Format("ITiltUnitControl::SetCompensatorState() state='{0}'", compensatorState));

				// Compares against the sensor's live flag, not the cache. A request for the state
				// already in place succeeds without a call.
				if ((_ssiTiltCompe.IsCompensatorEnabled) && (compensatorState == CompensatorState.Enabled))
				{
					Log.Write(LogLevel.Trace, "Set compensator successfully. (already enabled)");
					return true;
				}
				else if ((_ssiTiltCompe.IsCompensatorEnabled == false) &&
				         (compensatorState == CompensatorState.Disabled))
				{
					Log.Write(LogLevel.Trace, "Set compensator successfully. (already disabled)");
					return true;
				}
				else
				{
					// A value other than Enabled or Disabled throws ArgumentOutOfRangeException.
					// The catch below rethrows only that type. Any other exception, such as one
					// from the sensor calls, is logged and gives false.
					switch (compensatorState)
					{
						case CompensatorState.Disabled:
							_ssiTiltCompe.DisableCompensator();
							_compensatorState = CompensatorState.Disabled;
							break;
						case CompensatorState.Enabled:
							_ssiTiltCompe.EnableCompensator();
							_compensatorState = CompensatorState.Enabled;
							break;
						default:
							Log.Write(LogLevel.Trace, InvalidCompensatorState);
							throw new ArgumentOutOfRangeException(nameof(compensatorState), InvalidCompensatorState);
					}

					// Clearing the flag stops the getter's first read from replacing the value
					// just set.
					_isFirstCompensatorState = false;
					_compensatorState = compensatorState;

					Log.Write(LogLevel.Trace, "Set compensator successfully.");

					return true;
				}
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to set compensator.", e);
				if (e is ArgumentOutOfRangeException)
				{
					throw;
				}
			}
			finally
			{
				mutexKey.Release();
			}

			return false;
		}

		/// <summary>
		/// Compensator 기능을 지원하는지 여부를 검사합니다.
		/// </summary>
		/// <returns>성공 여부 True or False</returns>
		public Boolean HasCompensatorFeature()
		{
			// Gives false when the unit is disposed or the instrument is inactive, even if a
			// compensator exists.
			if (!DisposedCheck())
			{
				return false;
			}

			return CheckCompensatorSupported();
		}

		private Boolean CheckCompensatorSupported()
		{
			return _ssiTiltCompe != null;
		}

		#endregion

		#region Event

		private void OnTiltChanged(object sender, TorvaDor.Interfaces.Tilt.TiltChangedEventArgs e)
		{
			var tilt = e.Tilt;

			// Readings that arrive while the flag is not Streaming, including during Starting or
			// Stopping, are dropped.
			if (StreamingState != Unit.StreamingState.Streaming)
			{
				return;
			}
            
			// The Angle arguments go in the order trunnion first, then sighting.
			var data = new TiltData(new Angle(tilt.Trunnion), new Angle(tilt.Sighting));
			lock (_tiltDataEvents)
			{
				_tiltDataEvents.ParallelForEach(data);
			}
		}

		private void OnTiltStateChanged(object sender, TorvaDor.Interfaces.Tilt.TiltStateChangedEventArgs e)
		{
			// Same mapping as in the constructor. An unlisted value leaves the previous TiltState
			// in place. A notification is sent either way, even if the state did not change.
			switch (e.TiltState)
			{
				case TorvaDor.Interfaces.Tilt.TiltState.SensorOff:
					TiltState = TiltState.SensorOff;
					break;
				case TorvaDor.Interfaces.Tilt.TiltState.Overload:
					TiltState = TiltState.Overload;
					break;
				case TorvaDor.Interfaces.Tilt.TiltState.OvershootTB:
					TiltState = TiltState.OverShootTiltAndSensorOff;
					break;
				case TorvaDor.Interfaces.Tilt.TiltState.OK:
					TiltState = TiltState.Ok;
					break;
				case TorvaDor.Interfaces.Tilt.TiltState.Unknown:
					TiltState = TiltState.OutOfRange;
					break;
			}

			NotifyTiltState(TiltState);
		}

		#endregion

		#region Notify

		private void NotifyStreamingState(StreamingState streamingState)
		{
			// Repeating the current state is ignored. For example, Stopping then NotStreaming from
			// Streaming gives two notifications, but a second NotStreaming gives none.
			if (StreamingState == streamingState)
			{
				return;
			}

			Log.Write(LogLevel.Trace, $"State changed : TiltStreaming = {streamingState}.");

			// The property is assigned before the handlers run, so a handler that reads
			// StreamingState sees the new value.
			StreamingState = streamingState;
			lock (_streamingStateEvents)
			{
				_streamingStateEvents.ParallelForEach(StreamingState);
			}
		}

		private void NotifyTiltState(TiltState tiltState)
		{
			Log.Write(LogLevel.Trace, $"State changed : Tilt = {tiltState}.");

			lock (_tiltStateEvents)
			{
				_tiltStateEvents.ParallelForEach(tiltState);
			}
		}

		#endregion

		#region Register & Unregister

		/// <summary>
		/// Does nothing after dispose. The Contains check makes registering the same delegate twice
		/// a no-op.
		/// </summary>
		public void RegisterEvent(Action<TiltData> eventAction)
		{
			if (Disposed)
			{
				return;
			}

			lock (_tiltDataEvents)
			{
				if (!_tiltDataEvents.Contains(eventAction))
				{
					_tiltDataEvents.Add(eventAction);
				}
			}
		}

		public void UnregisterEvent(Action<TiltData> eventAction)
		{
			if (Disposed)
			{
				return;
			}

			lock (_tiltDataEvents)
			{
				if (_tiltDataEvents.Contains(eventAction))
				{
					_tiltDataEvents.Remove(eventAction);
				}
			}
		}

		/// <summary>
		/// With doInitNotify, a new handler gets the current state once on a separate task. A
		/// duplicate registration suppresses this.
		/// </summary>
		public void RegisterEvent(Action<StreamingState> eventAction, Boolean doInitNotify = true)
		{
			if (Disposed)
			{
				return;
			}

			lock (_streamingStateEvents)
			{
				if (!_streamingStateEvents.Contains(eventAction))
				{
					_streamingStateEvents.Add(eventAction);
				}
				else
				{
					doInitNotify = false;
				}
			}

			if (doInitNotify)
			{
				// StreamingState is read when the task runs, so a change in between can make it
				// send the newer value.
				Task.Run(() => { eventAction?.Invoke(StreamingState); });
			}
		}

		public void UnregisterEvent(Action<StreamingState> eventAction)
		{
			if (Disposed)
			{
				return;
			}

			lock (_streamingStateEvents)
			{
				if (_streamingStateEvents.Contains(eventAction))
				{
					_streamingStateEvents.Remove(eventAction);
				}
			}
		}

		/// <summary>
		/// Same pattern as the streaming-state overload, but it sends the current TiltState as the
		/// initial notification.
		/// </summary>
		public void RegisterEvent(Action<TiltState> eventAction, Boolean doInitNotify = true)
		{
			if (Disposed)
			{
				return;
			}

			lock (_tiltStateEvents)
			{
				if (!_tiltStateEvents.Contains(eventAction))
				{
					_tiltStateEvents.Add(eventAction);
				}
				else
				{
					doInitNotify = false;
				}
			}

			if (doInitNotify)
			{
				Task.Run(() => { eventAction?.Invoke(TiltState); });
			}
		}

		public void UnregisterEvent(Action<TiltState> eventAction)
		{
			if (Disposed)
			{
				return;
			}

			lock (_tiltStateEvents)
			{
				if (_tiltStateEvents.Contains(eventAction))
				{
					_tiltStateEvents.Remove(eventAction);
				}
			}
		}

		#endregion
	}
}
