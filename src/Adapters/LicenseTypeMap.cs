using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    /// <summary>
    /// Pairs each license type with its native counterpart.
    /// </summary>
    internal class LicenseTypeMap : MappingTable<LicenseTypeMap, LicenseType, LicenseTypeProxy>
    {
        protected override void Fill()
        {
            Add(LicenseType.Unknown, LicenseTypeProxy.LT_Unknown);
            Add(LicenseType.Legacy, LicenseTypeProxy.LT_Legacy);
        }
    }
}
