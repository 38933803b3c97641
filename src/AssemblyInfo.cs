using System.Reflection;
using System.Runtime.CompilerServices;

internal static class AssemblyInfo
{
    internal const string AssemblyCompany = "Brimeto Inc.";
    internal const string AssemblyProduct = "Brimeto Precision SDK";
    internal const string AssemblyCopyright = "Copyright (c) 2024, Brimeto Inc.";
    internal const string AssemblyFileVersion = "2025.1.28484.68";
    internal const string AssemblyVersion = "2025.1.28484.68";
}
