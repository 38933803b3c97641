using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    /// <summary>
    /// Hands the application license to the native driver, which calls back into it to check
    /// whether it may run.
    /// </summary>
    internal class ApplicationLicenseAdapter : IApplicationLicenseProxy
    {
        private readonly IApplicationLicense license;

        public ApplicationLicenseAdapter(IApplicationLicense license)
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
    }
}
