using System;

namespace TorvaDor
{
    /// <summary>
    /// A licence bound to a Brimeto user, which can change while the application runs.
    /// </summary>
    public interface IApplicationLicenseV2 : IApplicationLicense
    {
        event EventHandler LicenseFileChangedNotification;

        string BrimetoId { get; }

        Func<string> GetCorrectionUserSettings { get; }

        Func<string, string> SyncGeoidFile { get; }

        string GetEncryptedLicense(string applicationId);
    }
}
