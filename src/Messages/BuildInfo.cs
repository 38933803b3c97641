namespace Messages
{
    /// <summary>
    /// Constants for assembly attributes; both versions are kept identical.
    /// </summary>
    internal static class BuildInfo
    {
        internal const string CompanyName = "Brimeto Inc.";

        internal const string ProductName = "Brimeto Precision SDK";

        internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";

        internal const string ProductVersion = "2025.1.28484.68";

        internal const string AssemblyVersion = "2025.1.28484.68";
    }
}
