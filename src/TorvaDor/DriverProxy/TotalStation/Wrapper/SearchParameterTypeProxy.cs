namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a search parameter.
	/// SPT_RelativeAngles - The relative horizontal and vertical angles.
	/// SPT_HorizontalAngle - The horizontal angle. (no left right or spiral mode, and the inst. keeps on searching after 360 degrees).
	/// SPT_LineOfSight - The line of sight (measured portion of the field of view).
	/// SPT_AbsoluteAngles - The absolute horizontal and vertical angles.
	/// SPT_SearchMode - The search mode.
	/// SPT_SearchView - The search view.
	/// SPT_TargetMode - The target mode.
	/// SPT_RelativeAnglesLongRange - The relative horizontal and vertical angles, with extended target detection range (used for machine control).
	/// </summary>
	public enum SearchParameterTypeProxy
	{
		/// <summary>
		/// HorizontalAngle keeps searching past 360 degrees; for machine control use
		/// RelativeAnglesLongRange rather than RelativeAngles.
		/// </summary>
		SPT_RelativeAngles = 0,
		SPT_HorizontalAngle = 1,
		SPT_LineOfSight = 2,
		SPT_AbsoluteAngles = 3,
		SPT_SearchMode = 4,
		SPT_SearchView = 5,
		SPT_TargetMode = 6,
		SPT_RelativeAnglesLongRange = 7
	}
}
