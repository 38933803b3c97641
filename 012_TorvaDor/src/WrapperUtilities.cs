using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle(CaptureParameters.BuildInfo.Product + " - .NET " + TorvaDor.ProductInformation.s_DotNetVersion + " Bridge")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany(CaptureParameters.BuildInfo.Company)]
[assembly: AssemblyProduct(CaptureParameters.BuildInfo.Product)]
[assembly: AssemblyCopyright(CaptureParameters.BuildInfo.Copyright)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
//make the assembly fully invisible from VBA environment, as we don't want the end 
//users to use these objects from outside
[assembly: ComVisible(false)]

[assembly: AssemblyVersion(CaptureParameters.BuildInfo.Version)]
[assembly: AssemblyFileVersion(CaptureParameters.BuildInfo.FileVersion)]
