using System.Runtime.InteropServices;
using System.Reflection;

[assembly: ComVisible( false )]
[assembly: AssemblyConfiguration( "" )]
[assembly: AssemblyProduct( "Brimeto Precision SDK" )]
[assembly: AssemblyCopyright( "Copyright (c) 2024, Brimeto Inc." )]
[assembly: AssemblyCompany( "Brimeto Inc." )]

namespace AsyncCore {

internal static class ProductInfo {
    internal const string Company = "Brimeto Inc.";
    internal const string ProductName = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2024, Brimeto Inc.";
    /// <summary>
    /// Version and FileVersion hold the same string.
    /// </summary>
    internal const string Version = "2025.1.28484.68";
    internal const string FileVersion = "2025.1.28484.68";
}
}
