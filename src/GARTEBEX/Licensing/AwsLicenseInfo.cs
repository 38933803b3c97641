/*
 * Holds one license record as values set once by the constructor; only Code can be reassigned
 * afterwards.
 */
namespace GARTEBEX.Licensing
{
    public sealed class AwsLicenseInfo
    {
        public string Code { get; set; }
        public string Company { get; }        
        public string User { get; }        
        public long VersionCode { get; }        
        public long VersionRange { get; }
        public ulong Package { get; }
        public string License { get; }
        public string ActivationCode { get; }
        public string BackupKey { get; }
        public System.Collections.Generic.List<AwsPackageDefine> PackageDefines { get; }

        /// <summary>
        /// Arguments are positional and their order differs from the property order: activationCode
        /// and backupKey come before license, so swapped string arguments still compile.
        /// </summary>
        public AwsLicenseInfo(
            string code,
            string company, 
            string user,
            long versionCode,
            long versionRange,
            ulong packageBit,
            string activationCode,
            string backupKey,
            string license,
            System.Collections.Generic.List<AwsPackageDefine> packageDefines
        )
        {
            Code = code;
            Company = company;
            User = user;
            VersionCode = versionCode;
            VersionRange = versionRange;
            Package = packageBit;
            License = license;
            ActivationCode = activationCode;
            BackupKey = backupKey;
            // The list reference is stored as passed, so later changes to the caller's list show
            // through PackageDefines.
            PackageDefines = packageDefines;
        }
    }
}
