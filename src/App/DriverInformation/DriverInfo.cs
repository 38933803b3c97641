namespace App.DriverInformation
{
    using TorvaDor;

    /// <summary>
    /// Defines the properties that identify the driver.
    /// </summary>
    internal class DriverInfo : IDriverInformation
    {
        /// <summary>
        /// Gets the GUID for this driver.
        /// This GUID has to be unique across all driver GUIDs. Failing to use a unique
        /// identifier will cause the driver to not be recognized by the system.
        /// </summary>
        public System.Guid UniqueId
        {
            // A new Guid is built on each read, but always from the same literal, so every call
            // returns an equal value; changing the literal makes the driver a different one to the
            // system.
            get { return new System.Guid("C1A86636-BE87-4B8D-A634-422E71548B4B"); }
        }

        /// <summary>
        /// Gets a name which can be used by a user interface to identify this driver.
        /// </summary>
        public string DisplayName
        {
            get { return "Brimeto SSeries Proxy Driver"; }
        }

        /// <summary>
        /// Gets the driver version number.
        /// </summary>
        public string Version
        {
            get { return ProductStrings.ProductVersion; }
        }

        /// <summary>
        /// Gets the copyright for the driver.
        /// </summary>
        public string Copyright
        {
            get { return ProductStrings.CopyrightNotice; }
        }

        /// <summary>
        /// Gets the Driver License Name for this driver.
        /// </summary>
        public string LicenseName
        {
            // The licence name is a fixed literal, kept apart from DisplayName, so renaming the
            // display text does not alter it.
            get { return "BrimetoSSeries"; }
        }
    }
}
