/*
 * Dispatches instrument session events to the controller's handlers. QueueEvent passes each event
 * to the thread pool, where InterpretImClientFiEvent drops it unless the connection is Connected.
 * With status zero, the item's exact runtime type picks one handler. Otherwise the session record
 * is wrapped as a ResponseRecord, and particular Body/Payload pairs are reported as errors or
 * start an emergency tracking stop.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.Interfaces.Vision.Image;

namespace Messages
{
	internal partial class CameraController : RecordWrapper
	{
		private void InterpretImClientFiEvent(SessionRecord a, ITypedItem b)
		{
			if (connection.ConnectionState != ConnectionState.Connected)
			{
				return;
			}
			// This is an exact type comparison, so a subclass of any listed message matches no
			// branch and is ignored.
			Type type = b.GetType();
			if (a.Status == 0)
			{
				if (type == typeof(MeasureCompleteMessage))
				{
					MeasureCompleteMessage measureComplete = (MeasureCompleteMessage)b;
					this.ApplyConfiguration(true, measureComplete.Payload);
				}
				else if (type == typeof(MeasureUpdateMessage))
				{
					MeasureUpdateMessage measureUpdate = (MeasureUpdateMessage)b;
					this.ApplyConfiguration(false, measureUpdate.Payload);
				}
				else if (type == typeof(BubbleTiltUpdateMessage))
				{
					BubbleTiltUpdateMessage tiltUpdate = (BubbleTiltUpdateMessage)b;
					this.ApplyLevelTilt(tiltUpdate.Tilt);
				}
				else if (type == typeof(TrackingMessage))
				{
					TrackingMessage tracking = (TrackingMessage)b;
					this.ProcessMeasurement(tracking.Payload);
				}
				else if (type == typeof(InstrumentStatusMessage))
				{
					InstrumentStatusMessage instrumentStatus = (InstrumentStatusMessage)b;
					this.ApplyAtmosphere(instrumentStatus);
				}
				else if (type == typeof(ScanUpdateMessage))
				{
					ScanUpdateMessage scanUpdate = (ScanUpdateMessage)b;
					this.EnqueueWork(scanUpdate);
				}
				else if (type == typeof(ScanComplete3Message))
				{
					ScanComplete3Message scanComplete = (ScanComplete3Message)b;
					this.HandleScanError(scanComplete);
				}
				else if (type == typeof(PanoramaUpdateMessage))
				{
					PanoramaUpdateMessage panoramaUpdate = (PanoramaUpdateMessage)b;
					this.QueueWork(panoramaUpdate);
				}
				else if (type == typeof(PanoramaCompleteMessage))
				{
					PanoramaCompleteMessage panoramaComplete = (PanoramaCompleteMessage)b;
					this.WaitForIdleAndVerify(panoramaComplete);
				}
				// Status-zero events never reach the error handling below, and an unlisted type
				// ends here with no action.
				return;
			}
			ResponseRecord request = new ResponseRecord(a);
			// When the item is not a ResponseRecord, response stays the wrapped session record, so
			// Detail is read from the request itself.
			ResponseRecord response = request;
			if (type == typeof(ResponseRecord))
			{
				response = (ResponseRecord)b;
			}
			// The three Body/Payload checks are separate ifs rather than else-ifs, and their pairs
			// differ, so at most one branch runs.
			if (request.Value.Body == (ByteValue)2 && request.Value.Payload == (ByteValue)49)
			{
				if (request.Value.Status == RequestStatus.Aborted)
				{
					// For an aborted request, the method waits for eventQueue to go idle before
					// the error is reported.
					eventQueue.WaitForIdle();
				}
				this.ReportError(connection.CreateRequestExceptionNoContext(request.Value.Status, response.Detail, Source.CapabilityNames));
			}
			if (request.Value.Body == (ByteValue)18 && request.Value.Payload == (ByteValue)14)
			{
				this.ReportError(connection.CreateRequestExceptionNoContext(request.Value.Status, response.Detail, Source.CapabilityNames), WindowKind.Aborted);
			}
			if (request.Value.Body == (ByteValue)1 && request.Value.Payload == (ByteValue)14)
			{
				// HandleXnpError runs on its own task, so the stop command below is sent without
				// waiting for it.
				Task.Run(delegate
				{
					connection.HandleXnpError(request);
				});
				try
				{
					StopTrackingCommand stopTracking = new StopTrackingCommand();
					this.SendRequest(stopTracking);
				}
				catch (Exception ex)
				{
					connection.ErrorLog(Logger.GetMethodName("InterpretImClientFiEvent"), ex, "Emergency tracking stop failed");
				}
			}
		}

		/// <summary>
		/// Interpretation runs on a pool thread and this returns at once, so events can be handled
		/// concurrently and in a different order from their arrival.
		/// </summary>
		private void QueueEvent(object a, SessionRecord b, ITypedItem c)
		{
			Task.Run(delegate
			{
				this.InterpretImClientFiEvent(b, c);
			});
		}

		/// <summary>
		/// Returns true unless the state's First value, cast to int, is in blockedIds.
		/// </summary>
		private bool IsAllowed(SlotState a)
		{
			return !blockedIds.Contains((int)a.First);
		}

		private class CameraSettingsState
		{
			public int Width;

			public int Height;

			public WhiteBalanceType WhiteBalance;

			/// <summary>
			/// Gain starts at 1, while the other settings start at their type defaults.
			/// </summary>
			public int Gain = 1;
		}

		public enum RouteMode
		{
			Default = 0,
			Alternate = 1
		}
	}
}
