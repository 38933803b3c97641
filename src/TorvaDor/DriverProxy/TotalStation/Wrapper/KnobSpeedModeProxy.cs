namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values for the possible knob speed modes.
	/// KSM_Normal - Normal knob speed.
	/// KSM_ConstantSpeed - Constant knob speed.
	/// </summary>
	public enum KnobSpeedModeProxy
	{
		/// <summary>
		/// Values must match the native knob speed codes.
		/// </summary>
		KSM_Normal = 0,
		KSM_ConstantSpeed = 1
	}
}
