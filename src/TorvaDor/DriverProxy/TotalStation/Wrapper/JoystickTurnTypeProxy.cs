namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the instrument turning ability.
	/// JTT_VariableDirection - Instrument turns into a variable direction, defined by the amount and length of the
	/// joystick deviation.
	/// JTT_PresetDirection - Instrument turns into a predefined individual direction based on joystick activation.
	/// </summary>
	public enum JoystickTurnTypeProxy
	{
		/// <summary>
		/// The preset type uses the directions defined in DirectionPresetProxy.
		/// </summary>
		JTT_VariableDirection = 0,
		JTT_PresetDirection = 1
	}
}
