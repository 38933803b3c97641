// The SX-Series stand-in instrument's calibrations: the compensator calibration takes the tilt read
// as its offset after CalibrationMs unless stopped first; the tracker's collimation error is kept as last written,
// its calculation reads how far the telescope points off the prism; cameras keep a collimation computed from two faces,
// and a camera's automatic measurement gives, after CalibrationMs unless stopped first, the telescope's angles at which
// the camera sights the prism on each face (its line of sight lies off the telescope's by FactoryCameraCollimation);
// the plummet camera keeps the correction of its rotation centre (pixels of its frame), as last set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		private const int CalibrationMs = 300;

		// The compensator calibration or camera measurement running, if any, and the event that ends it.
		private Timer calibration;

		private ValueWrapper calibrationComplete;

		// The cameras' collimation (horizontal, vertical; radians) by camera; a camera not written keeps its factory value.
		private readonly Dictionary<TransferMode, double[]> cameraCollimation = new Dictionary<TransferMode, double[]>();

		private static readonly double[] FactoryCameraCollimation = { 0.0004, -0.0003 };

		// The plummet camera's rotation centre correction (x, y; pixels), the factory's until set.
		private short[] plummetRotationCenter = { 3, -2 };

		private ValueWrapper Aiming(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case CalibrateTiltOffsetMessage _:
				StartCalibration(client, new TiltCalibrationCompleteMessage(new MeasurePair((DoubleValue)sightingTilt, (DoubleValue)trunnionTilt)));
				return new CalibrateTiltOffsetReply2();
			case StopTiltCalibrationMessage _:
				CompleteCalibration(client.Stream, client.Address, RequestStatus.Aborted);
				return new StopTiltCalibrationReply2();
			case GetCameraCollimationPointsV2Request _:
			{
				if (!AtPrism(horizontal, vertical))
				{
					throw new Refusal(RequestStatus.FunctionError, 0, "No target in the camera's view");
				}
				double[] offset = FactoryCameraCollimation;
				StartCalibration(client, new CollimationCalibrationMeasurementComplete(
					new PairContainer((DoubleValue)(PrismHorizontal - offset[0]), (DoubleValue)(PrismVertical + offset[1])),
					new PairContainer((DoubleValue)(PrismHorizontal + Math.PI + offset[0]), (DoubleValue)(2 * Math.PI - PrismVertical + offset[1]))));
				return new GetCameraCollimationPointsV2Signal();
			}
			case StopGetCameraCollimationPoints _:
				CompleteCalibration(client.Stream, client.Address, RequestStatus.Aborted);
				return new StopGetCameraCollimationPointsSignal();
			case SetTrackerCollimationErrorCommand set:
				trackerHorizontal = (double)set.CollimationError.First;
				trackerVertical = (double)set.CollimationError.Second;
				return new SetTrackerCollimationErrorResponse();
			case CalculateTrackerCollimationErrorCommand _:
			{
				// On face 2 the telescope sights h - pi, 2 pi - v.
				bool atPrism = AtPrism(horizontal, vertical), face2 = vertical > Math.PI;
				client.Raised.Add(new TrackerCollimationErrorCalcCompleteMessage(atPrism ? SeriesKind.Tracking : SeriesKind.NoTarget,
					new SlotPair((DoubleValue)Math.IEEERemainder(PrismHorizontal - horizontal + (face2 ? Math.PI : 0), 2 * Math.PI), (DoubleValue)(PrismVertical - (face2 ? 2 * Math.PI - vertical : vertical))),
					(UInt32Value)(uint)Math.Round(PrismDistance * 100000), (DoubleValue)0.0, (BoolValue)true, (BoolValue)true));
				return new CalculateTrackerCollimationErrorResponse();
			}
			case StopTrackerCollimationErrorCalcCommand _:
				return new StopTrackerCollimationErrorCalcResponse();
			case CalculateCameraCollimationCalibrationCommand calculate:
			{
				double[] collimation = Collimation(calculate.FirstFrame, calculate.SecondFrame);
				return new CalculateCameraCollimationBoundsCommand((DoubleValue)collimation[0], (DoubleValue)collimation[1]);
			}
			case UpdateCameraCollimationCalibrationCommand update:
				cameraCollimation[update.Calibration] = Collimation(update.FirstFrame, update.SecondFrame);
				return new UpdateCameraCollimationCalibrationEmptyCommand();
			case SetCameraCollimationCalibrationCommand set:
				cameraCollimation[set.Calibration] = new[] { (double)set.LowerBound, (double)set.UpperBound };
				return new SetCameraCollimationCalibrationEmptyCommand();
			case SetPlummetCorrectionRequest set:
				plummetRotationCenter = new[] { (short)set.RotationCenter, (short)set.CorrectionOffset };
				return new SetPlummetCorrectionResponse();
			case GetRotationCenterCorrectionEmptyMessage _:
				return new GetRotationCenterCorrectionMessage((Int16Value)plummetRotationCenter[0], (Int16Value)plummetRotationCenter[1]);
			case GetCameraCollimationCalibrationCommand get:
			{
				double[] collimation;
				if (!cameraCollimation.TryGetValue(get.Calibration, out collimation))
				{
					collimation = FactoryCameraCollimation;
				}
				return new GetCameraCollimationBoundsCommand((DoubleValue)collimation[0], (DoubleValue)collimation[1]);
			}
			}
			return null;
		}

		// The collimation error from one target's angles on both faces: half the horizontal
		// difference off pi, half the verticals' sum off 2 pi.
		private static double[] Collimation(PairContainer first, PairContainer second)
		{
			return new[]
			{
				Math.IEEERemainder((double)second.First - (double)first.First - Math.PI, 2 * Math.PI) / 2,
				((double)first.Second + (double)second.Second - 2 * Math.PI) / 2
			};
		}

		// Runs a compensator calibration or camera measurement, to end with complete after CalibrationMs.
		private void StartCalibration(Client client, ValueWrapper complete)
		{
			Stream link = client.Stream;
			uint address = client.Address;
			calibrationComplete = complete;
			calibration = new Timer(state => CompleteCalibration(link, address, RequestStatus.Ok), null, CalibrationMs, Timeout.Infinite);
		}

		// Ends a running calibration: done, a compensator calibration takes the tilt read as the offset;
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
				ValueWrapper complete = calibrationComplete;
				if (status == RequestStatus.Ok)
				{
					if (complete is TiltCalibrationCompleteMessage)
					{
						trunnionOffset = trunnionTilt;
						sightingOffset = sightingTilt;
					}
					Raise(link, address, (ByteValue)0, complete);
					return;
				}
				Raise(link, address, (ByteValue)0, complete, status, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Calibration stopped"));
			}
		}
	}
}
