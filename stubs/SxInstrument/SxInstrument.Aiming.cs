// The SX-Series stand-in instrument's calibrations: the compensator calibration takes the tilt read
// as its offset after CalibrationMs unless stopped first; the tracker's collimation error is kept as last written.
using System;
using System.IO;
using System.Threading;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		private const int CalibrationMs = 300;

		// The compensator calibration running, if any.
		private Timer calibration;

		private ValueWrapper Aiming(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case CalibrateTiltOffsetMessage _:
			{
				Stream link = client.Stream;
				uint address = client.Address;
				calibration = new Timer(state => CompleteCalibration(link, address, RequestStatus.Ok), null, CalibrationMs, Timeout.Infinite);
				return new CalibrateTiltOffsetReply2();
			}
			case StopTiltCalibrationMessage _:
				CompleteCalibration(client.Stream, client.Address, RequestStatus.Aborted);
				return new StopTiltCalibrationReply2();
			case SetTrackerCollimationErrorCommand set:
				trackerHorizontal = (double)set.CollimationError.First;
				trackerVertical = (double)set.CollimationError.Second;
				return new SetTrackerCollimationErrorResponse();
			}
			return null;
		}

		// Ends a running compensator calibration: done, it takes the tilt read as the offset;
		// stopped, the completion carries the abort.
		private void CompleteCalibration(Stream link, uint address, RequestStatus status)
		{
			lock (this)
			{
				if (calibration == null)
				{
					return;
				}
				calibration.Dispose();
				calibration = null;
				var complete = new TiltCalibrationCompleteMessage(new MeasurePair((DoubleValue)sightingTilt, (DoubleValue)trunnionTilt));
				if (status == RequestStatus.Ok)
				{
					trunnionOffset = trunnionTilt;
					sightingOffset = sightingTilt;
					Raise(link, address, (ByteValue)0, complete);
					return;
				}
				var header = new SessionRecord((ByteValue)complete.Level, RouteMode.Value3, (ByteValue)complete.Port, (UInt16Value)(ushort)0, (ByteValue)0, status, (ByteValue)0);
				Send(link, FrameServerEvent, address, writer =>
				{
					header.Write(writer);
					new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Calibration stopped").Write(writer);
				});
			}
		}
	}
}
