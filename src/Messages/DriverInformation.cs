/*
 * Supplies fixed identity strings and a constant GUID describing the driver through
 * IDriverInformation.
 */
using TorvaDor;
using System;

namespace Messages
{
    internal class DriverInformation : IDriverInformation
    {
        public Guid UniqueId
        {
            get
            {
                // A new Guid is parsed on every get, but always from the same text, so all calls
                // return equal values.
                return new Guid("3E1DE8DF-79BC-4a77-A03E-E6EB705DF67E");
            }
        }

        public string DisplayName
        {
            get
            {
                return "Brimeto SX-Series Driver";
            }
        }

        public string Version
        {
            get
            {
                return "2025.1.28484.68";
            }
        }

        public string Copyright
        {
            get
            {
                return "Copyright (c) 2024, Brimeto Inc.";
            }
        }

        public string LicenseName
        {
            get
            {
                return "BrimetoSXSeries";
            }
        }
    }
}
