namespace Versioning
{
    /// <summary>
    /// This static class defines all assembly wide constant strings needed for versioning.
    /// </summary>
    internal static class VersionInfo
    {
        /// <summary>
        /// Stores the company name for which this assembly was built.
        /// </summary>
        internal const string CompanyName = "Brimeto Inc.";

        /// <summary>
        /// Stores the product name for which this assembly was built.
        /// </summary>
        internal const string ProductName = "Brimeto Precision SDK";

        /// <summary>
        /// Stores the copyright string for which this assembly was built.
        /// </summary>
        internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";

        /// <summary>
        /// Stores the "marketing" version for which this assembly was built.
        /// </summary>
        internal const string MarketingVersion = "2025.1.28484.68";

        /// <summary>
        /// Stores the internal "SUITE" version for which this assembly was built.
        /// </summary>
        internal const string SuiteVersion = "2025.1.28484.68";

    }
}
