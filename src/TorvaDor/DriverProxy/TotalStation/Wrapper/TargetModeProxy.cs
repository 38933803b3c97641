namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the target mode.
	/// TM_Prism - Only prisms are searched.
	/// TM_Cateye - Only cateye targets are searched.
	/// TM_Foil - Only reflective foil is searched.
	/// </summary>
	public enum TargetModeProxy
	{
		/// <summary>
		/// Each mode restricts the search to one kind of target.
		/// </summary>
		TM_Prism = 0,
		TM_Cateye = 1,
		TM_Foil = 2
	}
}
