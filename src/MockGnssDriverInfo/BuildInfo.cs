namespace MockGnssDriverInfo
{
    internal static class BuildInfo
    {
        /// <summary>
        /// Defines the company name
        /// </summary>
        internal const string Company = "Brimeto Inc.";

        /// <summary>
        /// Defines the product name
        /// </summary>
        internal const string ProductName = "Brimeto Precision SDK";

        /// <summary>
        /// Defines the copyright information
        /// </summary>
        internal const string CopyrightNotice = "Copyright (c) 2024, Brimeto Inc.";

        /// <summary>
        /// Defines the version information
        /// </summary>
        internal const string Version = "2025.1.28484.68";

        /// <summary>
        /// Defines the file version information
        /// </summary>
        internal const string FileVersion = "2025.1.28484.68";
    }
}
