/*
 * Holds one on/off flag for each instrument task kind, such as tracking, scanning, panorama and
 * search, with no logic of its own.
 */
namespace Messages
{
	internal class RunningTaskFlags
	{
		public bool Option1;

		public bool Tracking;

		public bool BubbleTilt;

		public bool InstrumentStatus;

		public bool Scan;

		public bool Option6;

		public bool Measurement;

		public bool TurnTo;

		public bool Joystick;

		public bool TiltOffsetCalibration;

		public bool TrackerCollimationErrorCalculation;

		public bool Panorama;

		public bool Search;

		public bool CameraCollimationPoints;
	}
}
