// Stand-in for the licence server client: the server can't be had here, so this client holds
// no licence and refuses every request.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.Licensing
{
    public sealed class AwsLicenseManagement : IAwsLicenseManagement
    {
        public AwsLicenseManagement(string publicKey)
        {
        }

        public IEnumerable<AwsPackageDefine> FetchPackageDefines() => new AwsPackageDefine[0];

        public Task<IEnumerable<AwsPackageDefine>> FetchPackageDefinesAsync() => Task.FromResult(FetchPackageDefines());

        public AwsLicenseInfo Fetch() => null;

        public Task<AwsLicenseInfo> FetchAsync() => Task.FromResult(Fetch());

        public bool Activate(AwsLicenseInfo newLicenseInfo) => false;

        public Task<bool> ActivateAsync(AwsLicenseInfo newLicenseInfo) => Task.FromResult(false);

        public bool Deactivate() => false;

        public Task<bool> DeactivateAsync() => Task.FromResult(false);

        public AwsLicenseInfo Decrypt(string cipher) => throw new InvalidOperationException("The licence server refused the request.");
    }
}
