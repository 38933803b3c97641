using System;

namespace System.Reflection
{
    /// <summary>
    /// Specifies a File Version for an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class AssemblyFileVersionAttribute : Attribute
    {
        /// <summary>
        /// Stays null only if never assigned. The constructor always sets it to a non-null string.
        /// </summary>
        private string _version;

        /// <summary>
        /// Initializes a new instance of the AssemblyFileVersionAttribute class.
        /// </summary>
        /// <param name="version">
        /// The version number to reference.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// version is null reference (Nothing in Visual Basic).
        /// </exception>
        public AssemblyFileVersionAttribute(string version)
        {
            // Rejects null, but an empty string is accepted and stored.
            if (version == null)
                throw new ArgumentNullException(nameof(version));

            Version = version;
        }

        /// <summary>
        /// Gets a File Version number referenced by the current AssemblyFileVersionAttribute.
        /// </summary>
        /// <value>
        /// The File Version number referenced by the current AssemblyFileVersionAttribute.
        /// The default value is an empty string("").
        /// </value>
        public string Version
        {
            get => _version;
            private set => _version = value;
        }
    }
}
