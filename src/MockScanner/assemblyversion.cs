using System;

namespace MockScanner
{

    /// <summary>
    /// AllowMultiple = false limits an assembly to one instance of this attribute.
    /// </summary>
    [AttributeUsage( AttributeTargets.Assembly, AllowMultiple = false )]
    internal class AssemblyVersionAttribute : Attribute
    {
        public AssemblyVersionAttribute( string version )
        {
            // A null version is rejected, but an empty string is accepted.
            if ( version == null )
            {
                throw new ArgumentNullException( "version" );
            }

            Version = version;
        }

        public string Version { get; private set; }
    }

    internal static class AssemblyMetadata
    {
        /// <summary>
        /// These are const, so their values are copied into the code that uses them at build time.
        /// </summary>
        internal const string Product = "Brimeto Precision SDK";
        internal const string ProductVersion = "2022.0.385.25072";
        internal const string FileVersion = "2022.0.385.25072";
        internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
        internal const string Company = "Brimeto Inc.";
    }

}
