namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the search view.
	/// SV_WideView - Short Range Search (SRS) Low: -/+ 3 degrees horizontal around the zero position (inst. is horizontal) corresponds approx to a range of 3m at 50m target distance.
	/// SV_SmallView - Short Range Search (SRS) High: -/+ 1.5 degrees horizontal and -/+ 3 degrees vertical around the zero position (inst. is horizontal) corresponds approx to a range of 1.5m at 50m target distance.
	/// SV_WideAndSmallView - Two cascaded search patterns. First Wide View then Small View. Currently applicable to active prisms 
	/// </summary>
	public enum SearchViewProxy
	{
		/// <summary>
		/// Wide and Small combine into WideAndSmallView, which runs Wide first; the documented
		/// spans are about 3 m and 1.5 m at 50 m.
		/// </summary>
		SV_WideView = 0,
		SV_SmallView = 1,
		SV_WideAndSmallView = 2
	}
}
