/*
 * Supplies license data and correction settings to the inherited license base by calling injected
 * functions, and polls a per-application version value to raise a change event. Each instance
 * registers a weak reference in a shared static list under a lock, and one shared timer checks
 * every registered instance every ten seconds. On each tick it compares each live instance's
 * current version with the value it last stored, raises RaiseLicenseFileChanged on a difference,
 * and drops instances that have been collected. Correction settings are read from a file under the
 * base path named by a hash of BrimetoId, and geoid file names that are not rooted are resolved
 * under a GeoData folder there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using TorvaDor.DriverManagement;

namespace Licensing
{
    internal class LicenseCache : ApplicationLicenseBase
    {
        // how often to check the shared license version for changes
        private const int TimerInterval = 10000;
        /// <summary>
        /// Version value this instance last saw; set at registration and overwritten on every timer
        /// tick, always under the lock on all.
        /// </summary>
        private long _lastSyncCounter = 0;

        /// <summary>
        /// Weak references, so registration does not keep an instance alive; the list also serves
        /// as the lock for timer creation and version bookkeeping.
        /// </summary>
        private static readonly List<WeakReference<LicenseCache>> all = new List<WeakReference<LicenseCache>>();
        /// <summary>
        /// Created by the first instance to register and shared by all later ones.
        /// </summary>
        private static Timer _syncCheckTimer;
        private readonly Func<string, Brimeto.Licensing.V2.ILicenseGroup> _getLicenseFunc;
        private readonly Func<string, string> _getEncryptedLicense;
        private readonly Func<string, long> _getVersion;
        private readonly string _path;

        public LicenseCache(Func<string> getUsingSettings, Func<string, Brimeto.Licensing.V2.ILicenseGroup> getLicenseFunc, 
                                        Func<string, string> getEncryptedLicense, Func<string, long> getVersion, 
                                        string isvApplicationId, string hostSerialNumber, string path) : base(getUsingSettings)
        {
            _getLicenseFunc = getLicenseFunc;
            _getEncryptedLicense = getEncryptedLicense;
            _getVersion = getVersion;
            ApplicationId = isvApplicationId;
            HostSerialNumber = hostSerialNumber;
            _path = path;
            GetCorrectionUserSettings = GetSettings;
            SyncGeoidFile = GetCorrectedFilePath;

            // Must run after ApplicationId is assigned, because registration reads the version for
            // that id.
            EnableFileSystemSyncingCheck();
        }

        private void EnableFileSystemSyncingCheck()
        {
            lock(all)
            {
                // Baseline read, so the first tick raises no event unless the version changed
                // after construction.
                _lastSyncCounter = _getVersion(ApplicationId);
                if (_syncCheckTimer == null)
                    _syncCheckTimer = new Timer(SyncFileCheck, null, TimerInterval, TimerInterval);
                all.Add(new WeakReference<LicenseCache>(this));
            }
        }

        private static void SyncFileCheck(object state)
        {
            try
            {
                lock(all)
                {
                    // Iterates a copy because collected entries are removed from all inside the
                    // loop.
                    var copy = all.ToArray();
                    for(int i = 0; i < copy.Length; i++)
                    {
                        var weak = copy[i];
                        LicenseCache slc;
                        if (!weak.TryGetTarget(out slc))
                        {
                            all.Remove(weak);
                        }
                        else
                        {
                            // Example: stored 3, now 4, so the event is raised and 4 is stored; a
                            // later tick that still reads 4 raises nothing.
                            var sync = slc._getVersion(slc.ApplicationId);
                            if (slc._lastSyncCounter != sync)
                                slc.RaiseLicenseFileChanged();
                            slc._lastSyncCounter = sync;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching here keeps exceptions from escaping the timer callback, but one failing
                // getVersion call or event handler ends that tick for every instance still left in
                // the loop.
                DriverManager.LogError("SyncFileCheck - {0}", ex.Message);
            }
        }

        #region File System Sync Detector

        /// <summary>
        /// Gets the encoded token to use as the file name
        /// </summary>
        /// <param name="token">the brimetoId token</param>
        /// <returns>string representing the encoded token</returns>
        private static string EncodeToken(string token)
        {
            // Wraps the token in a fixed prefix and suffix, then hashes its ASCII bytes with
            // SHA-256.
            string str = "AB3" + token + "kkl";

            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(str));
                // The 32-byte hash gives 44 Base64 characters ending in one '=', which is trimmed
                // to 43; '/' becomes '_' so the result can be used as a file name.
                var computedHash = Convert.ToBase64String(hash).TrimEnd('=').Replace('/', '_');
                return computedHash;
            }
        }

        /// <summary>
        /// Returns true only when both arrays are non-null, of equal length and equal byte by byte;
        /// two nulls compare as false.
        /// </summary>
        private static bool SameData(byte[] response, byte[] previousResponse)
        {
            if (response != null && previousResponse != null)
            {
                if (response.Length == previousResponse.Length)
                {
                    for (int i = 0; i < response.Length; ++i)
                    {
                        if (response[i] != previousResponse[i])
                            return false;
                    }
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Correction Service

        private string GetSettings()
        {
            // Returns an empty string when the file is missing or cannot be read; read errors are
            // swallowed.
            var lastData = string.Empty;
            var path = CorrectionSettingsServicePath(BrimetoId, _path);
            if (File.Exists(path))
            {
                try
                {
                    lastData = File.ReadAllText(path);
                }
                catch (Exception)
                {
                }
            }
            return lastData;
        }

        private static string CorrectionSettingsServicePath(string brimetoId, string basePath)
        {
            var token = EncodeToken(brimetoId);
            // Gives basePath/Brimeto/CorrectionHub/<hash of BrimetoId>.
            var path = Path.Combine(basePath, "Brimeto", "CorrectionHub", token);
            return path;
        }

        private string GetCorrectedFilePath(string geoidFilename)
        {
            // A null or blank name yields an empty string rather than a path.
            if (string.IsNullOrWhiteSpace(geoidFilename))
                return string.Empty;
            //  If the path is not rooted, it is taken relative to the data directory
            if (!Path.IsPathRooted(geoidFilename))
            {
                // Example: "a.bin" becomes _path/GeoData/a.bin; rooted names are returned
                // unchanged.
                geoidFilename = Path.Combine(_path, "GeoData", geoidFilename);
            }
            return geoidFilename;
        }

        #endregion

        public override Brimeto.Licensing.V2.ILicenseGroup GetLicenseGroup(string sessionId)
        {
            // sessionId is ignored; the lookup always uses this cache's ApplicationId.
            return _getLicenseFunc(ApplicationId);
        }

        public override string GetEncryptedLicense(string nonce)
        {
            // The nonce is passed straight to the injected function.
            return _getEncryptedLicense(nonce);
        }
    }
}
