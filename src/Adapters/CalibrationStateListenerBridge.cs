/*
 * Turns a calibration step's proxy callbacks into queued CalibrationStateChangedEventArgs events.
 * Two nested listener classes receive state and progress callbacks and forward them into this
 * bridge. The bridge keeps the latest state and progress in shared fields, so every event carries
 * both values. A state change resets progress, and later progress callbacks overwrite it.
 */
using System;
using System.Runtime.CompilerServices;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Bridge;

namespace Adapters
{
	class CalibrationStateListenerBridge : IListenerBridge<CalibrationStateChangedEventArgs>
	{
		/// <summary>
		/// Receives progress callbacks from the proxy and passes the integer progress to the
		/// bridge. Exceptions from the handler are reported to EventHandlerExceptionNotifier rather
		/// than propagating out of the callback.
		/// </summary>
		private class CalibrationProgressProxyListener : ICalibrationProgressListenerProxy
		{
			private readonly Action<int> _progressHandler;

			public CalibrationProgressProxyListener(Action<int> progressHandler)
			{
				_progressHandler = progressHandler;
			}

			public override void onCalibrationProgressUpdate(CalibrationProgressProxy arg0)
			{
				try
				{
					_progressHandler(arg0.getProgress());
				}
				catch (Exception ex)
				{
					EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
				}
			}
		}

		private class StateChangedProxyListener : ICalibrationStateChangedListenerProxy
		{
			private readonly Action<CalibrationState> _stateHandler;

			public StateChangedProxyListener(Action<CalibrationState> stateHandler)
			{
				_stateHandler = stateHandler;
			}

			/// <summary>
			/// Maps the proxy state back to a CalibrationState key through the shared calibration
			/// state table before handing it on. A failure in either the mapping or the handler is
			/// reported through the notifier instead of escaping.
			/// </summary>
			public override void calibrationStateChanged(CalibrationStateChangedEventProxy arg0)
			{
				try
				{
					_stateHandler(SsiCalibration.CalibrationStateMap.Map.MapValueToKey(arg0.getState()));
				}
				catch (Exception ex)
				{
					EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
				}
			}
		}

		public IEventInvokeQueue<CalibrationStateChangedEventArgs> EventInvokeQueue { get; set; }
		public EventHandler<CalibrationStateChangedEventArgs> EventHandler { get; set; }

		CalibrationState _state;
		int _progress;

		/// <summary>
		/// Both proxy listeners are built here and exposed through the internal properties, so
		/// whoever registers this bridge with a proxy uses the same two instances for adding and
		/// later removing.
		/// </summary>
		public CalibrationStateListenerBridge()
		{
			this.StateChangedListener = new StateChangedProxyListener((state) => HandleStateChanged(state));
			this.ProgressListener = new CalibrationProgressProxyListener((progress) => { HandleProgressChanged(progress); });
		}

		private void HandleStateChanged(CalibrationState state)
		{
			_state = state;
			// A state change resets progress, so an event never pairs a new state with the
			// previous step's progress. For example, Calibrated or Measured gives 100, and any
			// other state gives 0 until a progress callback arrives.
			_progress = state == CalibrationState.Calibrated || state == CalibrationState.Measured ? 100 : 0;

			// The queue property is read once, so the null check and the Enqueue call use the same
			// reference. With no queue the event is dropped, but the fields above are still
			// updated.
			var invokeQueue = this.EventInvokeQueue;
			if(invokeQueue == null) return;

			invokeQueue.Enqueue(new CalibrationStateChangedEventArgs(_state, _progress));
		}

		private void HandleProgressChanged(int progress)
		{
			// Only progress changes here, so the event reuses the last state received.
			_progress = progress;

			var invokeQueue = this.EventInvokeQueue;
			if (invokeQueue == null) return;

			invokeQueue.Enqueue(new CalibrationStateChangedEventArgs(_state, _progress));
		}

		internal ICalibrationProgressListenerProxy ProgressListener { get; set; }
		internal ICalibrationStateChangedListenerProxy StateChangedListener { get; set; }

	}
}
