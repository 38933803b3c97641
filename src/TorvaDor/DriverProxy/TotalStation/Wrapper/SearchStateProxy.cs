namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the different states of a search.
	/// SS_Searching - A search is running.
	/// SS_NotSearching - A search is not running.
	/// </summary>
	public enum SearchStateProxy
	{
		/// <summary>
		/// Unlike other state enums, this one has no starting or stopping states.
		/// </summary>
		SS_Searching = 0,
		SS_NotSearching = 1
	}
}
