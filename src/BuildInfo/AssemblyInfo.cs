using System;

using System.Diagnostics.CodeAnalysis;

namespace BuildInfo
{
  /// <summary>
  /// Attribute that stores a version string for the assembly.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = false)]
  internal class AssemblyVersionAttribute : System.Attribute
  {
    string registryPath = System.String.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="AssemblyVersionAttribute"/> class.
    /// </summary>
    /// <param name="version">The version string.</param>
    /// <exception cref="System.ArgumentNullException">If <paramref name="version"/> is <c>null</c>.</exception>
    public AssemblyVersionAttribute(System.String version) { if (version == null) { throw new System.ArgumentNullException("version"); } this.Version = version; }

    /// <summary>
    /// Gets the version string stored by this attribute.
    /// </summary>
    public System.String Version { get { return this.registryPath; } private set { this.registryPath = value; } }
  }

  internal static class ProductInfo
  {
    /// <summary>
    /// Product Name
    /// </summary>
    internal const System.String ProductName = "Brimeto Precision SDK";

    /// <summary>
    /// The Copyright Information
    /// </summary>
    internal const System.String Copyright = "Copyright (c) 2020, Brimeto Inc.";

    /// <summary>
    /// The Copyright Company Name
    /// </summary>
    internal const string CompanyName = "Brimeto Inc.";

    /// <summary>
    /// The product version
    /// </summary>
    internal const System.String ProductVersion = "2022.0.385.25072";

    /// <summary>
    /// The file version
    /// </summary>
    internal const System.String FileVersion = ProductVersion;
  }
}
