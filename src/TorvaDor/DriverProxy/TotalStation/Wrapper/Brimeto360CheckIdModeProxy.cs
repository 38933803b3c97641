namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the 360 degree id check modes.
	/// TCID_Search - Id-check on new target lock only (i. e.during search)
	/// TCID_SearchAndMeasure - Id-check on search and measurement after target swapping
	/// TCID_Always - Continuous id-check during measurement and tracking
	/// </summary>
	public enum Brimeto360CheckIdModeProxy
	{
		/// <summary>
		/// The modes widen as the value grows: search only, then search and measure, then always.
		/// </summary>
		TCID_Search = 0,
		TCID_SearchAndMeasure = 1,
		TCID_Always = 2
	}
}
