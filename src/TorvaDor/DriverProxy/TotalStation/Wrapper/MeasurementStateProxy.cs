namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the different states of a measurement.
	/// MS_Measuring - A measurement is running.
	/// MS_NotMeasuring - A measurement is not running.
	/// MS_Cancelling - A running measurement is about to cancel. (note: On Cancelled event "MS_NotMeasuring" would be reported).
	/// </summary>
	public enum MeasurementStateProxy
	{
		/// <summary>
		/// The order here is not a lifecycle: Cancelling is reported before the state returns to
		/// NotMeasuring.
		/// </summary>
		MS_Measuring = 0,
		MS_NotMeasuring = 1,
		MS_Cancelling = 2
	}
}
