// Stand-in for the maker's licensing library (Brimeto.Licensing), which can't be had here: it
// holds no licence, so every V1 licence document and every V2 login is refused.
namespace Brimeto.Licensing
{
    public static class LicensingFactory
    {
        public static V1.ILicensing CreateV1Licensing()
        {
            return new V1.HostLicensing();
        }

        public static V2.ILicensing CreateV2Licensing()
        {
            return new V2.HostLicensing();
        }
    }
}
