namespace TorvaDor.DriverCommon
{
    internal static class VersionInfo
    {
        internal const string ProductVersion = "2025.1.28484.68";

        internal const string AssemblyVersion = "2025.1.28484.68";

        internal const string Product = "Brimeto Precision SDK";

        internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";

        internal const string Company = "Brimeto Inc.";
    }
}
