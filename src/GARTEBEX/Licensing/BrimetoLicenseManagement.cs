using System.Threading.Tasks;

namespace GARTEBEX.Licensing
{
    /// <summary>
    /// Licenses this installation: fetches its licence from the licence server and activates it.
    /// </summary>
    public sealed class BrimetoLicenseManagement : ILicenseManagement
    {
        private readonly IAwsLicenseManagement server;

        public BrimetoLicenseManagement(string publicKey)
        {
            server = new AwsLicenseManagement(publicKey);
        }

        public bool License()
        {
            var info = server.Fetch();
            return info != null && server.Activate(info);
        }

        public async Task<bool> LicenseAsync()
        {
            var info = await server.FetchAsync();
            return info != null && await server.ActivateAsync(info);
        }
    }
}
