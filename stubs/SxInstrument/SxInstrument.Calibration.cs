// The SX-Series stand-in instrument's focus calibrations: the autofocus and the laser focus
// calibration each take, on either face, how far (motor steps) the focus the user set lies from the
// step sharp at the distance sighted, and keep the pair written to them.
using System;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// The user's autofocus and laser focus calibrations (face 1, face 2; motor steps).
		private double[] autoFocusCalibration = { 0.0, 0.0 }, laserFocusCalibration = { 0.0, 0.0 };

		private ValueWrapper Calibration(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case CalculateUserAutoFocusCalibrationCommand _:
				return new CalculateUserAutoFocusCalibrationReply((DoubleValue)FocusOffset());
			case SetUserAutoFocusCalibrationCommand set:
				autoFocusCalibration = new[] { (double)set.FirstValue, (double)set.SecondValue };
				return new SetUserAutoFocusCalibrationReply();
			case GetUserAutoFocusCalibrationCommand _:
				return new GetUserAutoFocusCalibrationReply((DoubleValue)autoFocusCalibration[0], (DoubleValue)autoFocusCalibration[1]);
			case CalculateUserLaserFocusCalibrationCommand _:
				return new CalculateUserLaserFocusCalibrationReply((DoubleValue)FocusOffset());
			case SetUserLaserFocusCalibrationCommand set:
				laserFocusCalibration = new[] { (double)set.FirstValue, (double)set.SecondValue };
				return new SetUserLaserFocusCalibrationReply();
			}
			return null;
		}

		// The focus motor's position off the step sharp at the distance the telescope sights.
		private double FocusOffset()
		{
			double distance = AtPrism(horizontal, vertical) ? PrismDistance : GroundDistance;
			return focusPosition - (distance - FocusNear) / FocusStep;
		}
	}
}
