/*
 * Carries a Brimeto id, application id, package name and fingerprint strings behind IIsvDetails,
 * and maps integer status values to negative result codes.
 */
using System;

namespace TorvaDor.DriverManagement
{
    public class TLSCredentials : IIsvDetails
    {
        public TLSCredentials(string brimetoId, string applicationId, string packageName, string[] fingerprints)
        {
            BrimetoId = brimetoId;
            ApplicationId = applicationId;
            PackageName = packageName;
            Fingerprints = fingerprints;
        }

        /// <summary>
        /// Reading IsvName always throws, so code that holds this object as IIsvDetails must not
        /// read the name.
        /// </summary>
        public string IsvName => throw new InvalidOperationException();

        public string ApplicationId { get; private set; }

        /// <summary>
        /// The only property that can be changed after construction.
        /// </summary>
        public string BrimetoId { get; set; }

        public string PackageName { get; private set; }

        public string[] Fingerprints { get; private set; }

        /// <summary>
        /// Maps each listed status to a fixed negative code, for example 86 to -2 and 72 to -32.
        /// </summary>
        internal static int MapStatusCode(int status)
        {
            switch (status)
            {
                case 72:
                    return -32;
                case 76:
                    return -30;
                case 81:
                    return -28;
                case 83:
                    return -22;
                case 85:
                    return -31;
                case 86:
                    return -2;
                case 89:
                    return -11;
                case 92:
                    return -9;
                // Any unlisted status, including zero or negative input, maps to -1.
                default:
                    return -1;
            }
        }
    }
}
