using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle(CaptureParameters.BuildInfo.Product + " - .NET " + TorvaDor.ProductInformation.s_DotNetVersion + " Bridge")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion(CaptureParameters.BuildInfo.Version)]
[assembly: AssemblyFileVersion(CaptureParameters.BuildInfo.FileVersion)]
