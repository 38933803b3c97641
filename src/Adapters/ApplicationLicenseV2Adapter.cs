using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    /// <summary>
    /// Hands a V2 application license to the native driver, including its Brimeto id and the
    /// encrypted license.
    /// </summary>
    internal class ApplicationLicenseV2Adapter : IApplicationLicenseV2Proxy
    {
        private readonly IApplicationLicenseV2 license;

        public ApplicationLicenseV2Adapter(IApplicationLicenseV2 license)
        {
            this.license = license;
        }

        public override string getApplicationId()
        {
            return license.ApplicationId;
        }

        public override string getHostSerialNumber()
        {
            return license.HostSerialNumber;
        }

        public override bool isSensorDriverAllowed(string sensorModel)
        {
            return license.IsSensorDriverAllowed(sensorModel);
        }

        public override LicenseTypeProxy getLicenseType()
        {
            return LicenseTypeMap.Map.MapKeyToValue(license.Type);
        }

        public override string getBrimetoId()
        {
            return license.BrimetoId;
        }

        public override string getEncryptedLicense(string applicationId)
        {
            return license.GetEncryptedLicense(applicationId);
        }
    }
}
