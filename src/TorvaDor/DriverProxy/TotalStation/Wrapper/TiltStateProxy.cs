namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the state of the tilt sensor.
	/// TS_Ok - Tilt sensor is OK.
	/// TS_OutOfRange - Tilt sensor is out of range.
	/// TS_Unknown - Tilt sensor status is unknown.
	/// TS_NeedsCalibration - New compensation calibration needed.
	/// TS_NeedsCheck - Check is needed.
	/// TS_VibrationDetected - Check is needed, vibration detected.
	/// </summary>
	public enum TiltStateProxy
	{
		/// <summary>
		/// Ok is zero; the three states starting at NeedsCalibration each call for recalibration or
		/// a check.
		/// </summary>
		TS_Ok = 0,
		TS_OutOfRange = 1,
		TS_Unknown = 2,
		TS_NeedsCalibration = 3,
		TS_NeedsCheck = 4,
		TS_VibrationDetected = 5
	}
}
