using System;
using System.Reflection;

namespace ProductInfo
{
    ///<summary>
    ///Assembly attributes
    ///</summary>
    static class BuildInfo
    {
        // Version details for the library.
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";
        /// <summary>
        /// Version and ProductVersion hold the same string, so changing only one makes them differ.
        /// </summary>
        internal const string Version = "2025.1.28484.68";
        internal const string ProductVersion = "2025.1.28484.68";
        
    }
}
