namespace CalibrationBridge
{
	/// <summary>
	/// Exposes the information, which were determined in a version.cs file at build time.
	/// </summary>
	static class BuildInfo
	{
		/// <summary>
		/// These values are set at build time; FileVersion and TotalStationSensor hold the same
		/// version and are meant to change together.
		/// </summary>
		internal const string CompanyName = "Brimeto Inc.";

		internal const string ProductName = "Brimeto Precision SDK";

		internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";

		internal const string TotalStationSensor = "2025.1.28484.68";

		internal const string FileVersion = "2025.1.28484.68";
	}
}
