// Stand-in for the V1 application licence of the maker's licensing library. Its document never
// passes (see LicenseDocument), and it reads no licence group out of it, so every model that needs
// a licence is refused.
using Brimeto.Licensing.V2;

namespace Licensing
{
    internal class ApplicationLicense : ApplicationLicenseBase
    {
        private readonly LicenseDocument _document;

        public ApplicationLicense(LicenseDocument document, string applicationId, string hostSerialNumber)
            : base(null)
        {
            _document = document;
            ApplicationId = applicationId;
            HostSerialNumber = hostSerialNumber;
        }

        public override ILicenseGroup GetLicenseGroup(string productId)
        {
            return null;
        }

        public override string GetEncryptedLicense(string productId)
        {
            return null;
        }
    }
}
