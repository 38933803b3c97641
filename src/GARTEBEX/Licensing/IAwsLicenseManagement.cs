/*
 * Declares how to fetch, activate, deactivate and decrypt a license record, each in a blocking and
 * a Task-based form except Decrypt; the package-define fetches are marked obsolete, so calling
 * them raises compiler warnings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.Licensing
{
    public interface IAwsLicenseManagement
    {
        [System.Obsolete]
        IEnumerable<AwsPackageDefine> FetchPackageDefines();

        [System.Obsolete]
        Task<IEnumerable<AwsPackageDefine>> FetchPackageDefinesAsync();
        
        AwsLicenseInfo Fetch();
        
        Task<AwsLicenseInfo> FetchAsync();
        
        bool Activate(AwsLicenseInfo newLicenseInfo);
        
        Task<bool> ActivateAsync(AwsLicenseInfo newLicenseInfo);
        
        bool Deactivate();
        
        Task<bool> DeactivateAsync();

        AwsLicenseInfo Decrypt(string cipher);
    }
}
