namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the possible types of a service information.
	/// SIT_NextServiceDate - The date of the next service.
	/// SIT_RuntimeInfo - The Service distance of a given instrument’s service level in the hardware. The one specified in  that instrument type’s standard TS.
	/// SIT_RuntimeLeftInfo - The distance remaining until the due date.
	/// SIT_ServiceRequiredInfo - Defines whether a service is required. Connected hardware is needing a service, otherwise the value is 0.
	/// SIT_LaserNeedsService - The laser is out of serviceable state. Triggers imminent service request if needed and not done in time.
	/// SIT_LaserLowPowerRuntime - Current remaining low power laser runtime in minutes without external power supply.
	/// SIT_LaserHighPowerRuntime - Current remaining high power laser runtime in minutes without external power supply.
	/// </summary>
	public enum ServiceInfoTypeProxy
	{
		/// <summary>
		/// The entries carry different kinds of value: a date, distances, a required flag, and
		/// laser runtimes in minutes.
		/// </summary>
		SIT_NextServiceDate = 0,
		SIT_RuntimeInfo = 1,
		SIT_RuntimeLeftInfo = 2,
		SIT_ServiceRequiredInfo = 3,
		SIT_LaserNeedsService = 4,
		SIT_LaserLowPowerRuntime = 5,
		SIT_LaserHighPowerRuntime = 6
	}
}
