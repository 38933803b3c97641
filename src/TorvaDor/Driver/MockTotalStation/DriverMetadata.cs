using System;
using TorvaDor;

namespace TorvaDor.Driver.MockTotalStation
{
    internal class MockSciDriverInformation : IDriverInformation
    {
        /// <summary>
        /// Each read builds a new Guid from the same literal, so the identifier never changes.
        /// </summary>
        public Guid UniqueId { get { return new Guid("417B2C75-BAB1-42b8-B20C-876DBE1903EC"); } }
        public string DisplayName { get { return "Brimeto Mock Total Station"; } }
        public string Version { get { return CommonAssemblyInfo.Version; } }
        public string Copyright { get { return CommonAssemblyInfo.Copyright; } }
        public string LicenseName { get { return "BrimetoMockTS"; } }
    }
}
