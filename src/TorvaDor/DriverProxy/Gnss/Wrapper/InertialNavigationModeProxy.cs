namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// <para>
	/// Defines the device profile configuration for the connected IMU.
	/// </para>
	/// <para>
	/// On Windows, if the C# parameter marshaling is set to "explicit" any enum generates C++/CLI code using this enumeration
	/// type. This affects only parameters, not fields. This enumeration is used by the ICPO_SetInertialNavigationMode
	/// command (see IGNSSDevice) and is not part of the public articles. Moreover, this enumeration has not been linked to a VeHiclE
	/// parameter in the past and therefore only the aliasing string SSICD_InertialNavigationMode is provided.
	/// </para>
	/// </summary>
	public enum InertialNavigationModeProxy
	{
		/// <summary>
		/// InertialNavigation turned off.Used to enable/disable IMU tilt compensation.
		/// </summary>
		INM_Off = 0,
		/// <summary>
		/// Inertial data used only to compensate the tilt of the receiver measurement.Tilt compensation is cancelled when a stop is detected and resumed when a motion is detected again.
		/// </summary>
		INM_SurveyPole = 1,
		/// <summary>
		/// Inertial data used to compensate tilt and speed.Tilt compensation is no more disturbed by stop detection but cancelled as it will be used to derive the vehicle velocity - thanks to an Inertial Based Dead Reckoning algorithm - when GNSS receiver cannot provide information (GNSS outages). Speed is also used to compensate GNSS latency in coordinates.
		/// </summary>
		INM_OffRoadVehicle = 2
	}
}
