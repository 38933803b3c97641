/*
 * Supplies fixed identity metadata for the mock GNSS driver through the framework's
 * driver-information interface.
 */
namespace MockGnssDriverInfo
{
    internal class MockDriverInformation : TorvaDor.IDriverInformation
    {
        /// <summary>
        /// Parsed from the same string on every read.
        /// </summary>
        public System.Guid UniqueId => new System.Guid("12326F74-615E-444f-B900-ACCBE3F4EF98");
        public string DisplayName => "Brimeto Mock Gnss";
        public string Version => "2025.1.28484.68";
        public string Copyright => "Copyright (c) 2024, Brimeto Inc.";
        public string LicenseName => "BrimetoMockGnss";
    }
}
