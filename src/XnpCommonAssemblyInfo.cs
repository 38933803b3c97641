using System;

/// <summary>
/// Shared assembly info between all assemblies.
/// </summary>
internal static class CommonAssemblyInfo
{
    internal const string Company = "Brimeto Inc.";
    internal const string Product = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
    internal const string Version = "2022.0.385.25072";
    internal const string FileVersion = "2022.0.385.25072";
}
