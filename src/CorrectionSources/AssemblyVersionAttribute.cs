using System;

namespace CorrectionSources
{
    /// <summary>
    /// An attribute holding the assembly's version string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyVersionAttribute : Attribute
    {
        #region Data

        /// <summary>
        /// Set only once, in the constructor, and never null.
        /// </summary>
        private string _version;

        #endregion

        #region C'tors

        /// <summary>
        /// Creates an AssemblyVersion attribute containing the specified value.
        /// </summary>
        /// <param name="version">The version string.</param>
        public AssemblyVersionAttribute(string version)
        {
            // Rejects null so that Version always holds a string.
            if (version == null)
                throw new ArgumentNullException("version");
            // Goes through the private setter, so the value cannot change after construction.
            Version = version;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The version string.
        /// </summary>
        public string Version
        {
            get { return _version; }
            private set { _version = value; }
        }

        #endregion
    }
}
