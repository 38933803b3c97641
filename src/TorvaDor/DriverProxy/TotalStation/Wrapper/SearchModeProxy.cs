namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the search mode.
	/// SM_TargetByTarget - Online search and lock
	/// SM_CoarseAndFine - Background search and then lock
	/// SM_Download - Searching already completed, get result by download
	/// SM_Coarse - Coarse Search and then lock
	/// </summary>
	public enum SearchModeProxy
	{
		/// <summary>
		/// Download does no search of its own; it only fetches the result of a search that has
		/// already finished.
		/// </summary>
		SM_TargetByTarget = 0,
		SM_CoarseAndFine = 1,
		SM_Download = 2,
		SM_Coarse = 3
	}
}
