namespace Messages {
	/// <summary>
	/// The tasks the instrument runs in the background, as its running-tasks reply lists them. Codes
	/// run 1 to 14 with no zero member, so a default value is unnamed.
	/// </summary>
	internal enum BackgroundTaskId : uint {
		Tracking = 1U,
		BubbleTilt = 2U,
		Scan = 3U,
		Joystick = 4U,
		InstrumentStatus = 5U,
		Measurement = 6U,
		TurnTo = 7U,
		TiltOffsetCalibration = 8U,
		TrackerCollimationErrorCalculation = 9U,
		Panorama = 10U,
		Search = 11U,
		Command12 = 12U,
		CameraCollimationPoints = 13U,
		Command14 = 14U
	}
}
