// Stand-in for the licence error of the maker's licensing library.
using System;

namespace Licensing
{
    public class LicenseException : Exception
    {
        public LicenseException(string message)
            : base(message)
        {
        }

        public LicenseException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
