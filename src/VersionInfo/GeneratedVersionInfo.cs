using System;
using System.Diagnostics.CodeAnalysis;

namespace VersionInfo
{
    static class GeneratedVersionInfo
    {
        internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Company = "Brimeto Inc.";
        /// <summary>
        /// FileVersion repeats this value; change both together.
        /// </summary>
        internal const string Version = "2021.0.432.22505";
        internal const string FileVersion = "2021.0.432.22505";
    }
}
