/*
 * Runs a license operation as a single-instance console program: Main claims a named mutex,
 * requires a /license argument, then awaits the license manager. Exit codes are -1 when another
 * instance exists, -2 without the argument, 0 on success and 1 otherwise.
 */
using GARTEBEX.Licensing;
using System;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace SyriFen
{
    class Program
    {
        private readonly static string mutexName = "SyriFen";
        /// <summary>
        /// Static so the mutex stays referenced for the rest of the process.
        /// </summary>
        private static Mutex mutex;
        private static bool CanStartProcess()
        {
            mutex = new Mutex(true, mutexName, out var createdNew);
            if (mutex != null)
            {
                // createdNew is false when a mutex with this name already exists, so a second
                // instance is refused.
                return createdNew;
            }
            return false;
        }

        private static bool CheckArgs(string[] args, ref bool isLicense)
        {
            foreach (var arg in args)
            {
                if (arg == "/license")
                {
                    isLicense = true;
                }
            }
            // Matching is exact and case-sensitive, so /LICENSE is ignored.
            return isLicense;
        }

        private static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        static async Task<int> Main(string[] args)
        {
            if (!CanStartProcess())
            {
                return -1;
            }
            bool isLicense = false;
            if (!CheckArgs(args, ref isLicense))
            {
                return -2;
            }
            string efitOnePublicKey = "<LICENSE_PRODUCT_KEY>";
            int exitCode = 1;
            try
            {
                BrimetoLicenseManagement brimetoLicenseManagement = new BrimetoLicenseManagement(efitOnePublicKey);
                exitCode = await brimetoLicenseManagement.LicenseAsync() ? 0 : 1;
            }
            catch (Exception)
            {
                // Any exception is reported as 1, the same as a failed license.
                exitCode = 1;
            }
            return exitCode;
        }
    }
}
