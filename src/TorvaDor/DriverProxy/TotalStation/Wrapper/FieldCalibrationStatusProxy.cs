namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of the field calibration status.
	/// FCS_Ok - Instrument is calibrated and ok.
	/// FCS_AngleSensorError - A general error was found by angle sensor module.
	/// FCS_AngleSensorNeedsCalibration - New angle sensor calibration needed (factory or user).
	/// FCS_AngleSensorNeedsCheck - Check is needed (urgent).
	/// FSC_AngleSensorCalibrationLimitsExceeded - Check completed with a warning. Calibration has changed more than is typically expected.
	/// </summary>
	public enum FieldCalibrationStatusProxy
	{
		/// <summary>
		/// Zero means healthy, and every nonzero value is some need for attention.
		/// </summary>
		FCS_Ok = 0,
		FCS_AngleSensorError = 1,
		FCS_AngleSensorNeedsCalibration = 2,
		FCS_AngleSensorNeedsCheck = 3,
		/// <summary>
		/// This member uses the prefix FSC, unlike the others; it is referenced by that name, so
		/// renaming it breaks callers.
		/// </summary>
		FSC_AngleSensorCalibrationLimitsExceeded = 4
	}
}
