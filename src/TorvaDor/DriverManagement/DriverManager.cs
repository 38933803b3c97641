/*
 * Connects an ISV application to the licensing back end and keeps a shared text log for the driver
 * layer. The static constructor resolves the log directory once, and the static log helpers append
 * timestamped lines to it under one lock. Each instance registers CreateLicense and
 * GetConfigFilePath with the base class. It then creates either V2 licensing, for TLSCredentials,
 * or V1 licensing, for any other non-null details, the first time the host serial or a license is
 * needed. CreateLicense turns the details into a NoLicenseLicense, a V2-backed LicenseCache, or an
 * ApplicationLicense built from a V1 document that V1LicenseAdapter loads and checks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections.Concurrent;
using System.Runtime;
using System.Linq;
using Brimeto.Licensing.V2;
using TorvaDor;
using Brimeto.Licensing;
using Licensing;

namespace TorvaDor.DriverManagement
{
    /// <summary>
    /// Manages a licensed connection to the device-specific behaviors in a driver.
    /// </summary>
    public class DriverManager : DriverManagerBase
    {
        /// <summary>
        /// Static, so that writes from every DriverManager instance and thread go through a single
        /// lock on the log file.
        /// </summary>
        static object _logLock = new object();

        const string ClassName = "DriverManager";
        /// <summary>
        /// Defaults to the roaming application-data folder and is read only when CreateLicense
        /// builds a V2 LicenseCache, so SetStorageLocation must run before a license is created or
        /// refreshed to take effect.
        /// </summary>
        string _storageLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// At most one of these two is set, chosen once by InitializeLicensing.
        /// </summary>
        Brimeto.Licensing.V2.ILicensing _licensingv2;
        Brimeto.Licensing.V1.ILicensing _licensingv1;

        public DriverManager(IIsvDetails isvDetails) : base(isvDetails)
        {
            LicenseFactory = CreateLicense;
            ConfigFilePathProvider = GetConfigFilePath;
            try
            {
                // Startup lines are written only when a log directory was resolved and exists;
                // calling GetHostSerial here also initializes licensing early, and any failure is
                // logged instead of escaping the constructor.
                if (!string.IsNullOrEmpty(DriverLogFilePath) && Directory.Exists(DriverLogFilePath))
                {
                    LogInfo("TPSDK Version " + DriverVersion.SdkVersion);
                    LogInfo(string.Format("Device Serial {0} {1}", CurrentLicensingMode, GetHostSerial()));
                }
            }
            catch (Exception error)
            {
                LogError(error.Message);
            }
        }
        
        /// <summary>
        /// Reads the log directory from the first line of SSILogFilePath.txt in the temp folder and
        /// creates that directory if needed; when the file is absent the read fails and the outer
        /// catch yields an empty string, which leaves file logging off.
        /// </summary>
        static string CreateLogFilePath()
        {
            StreamReader reader = null;
            try
            {
                string filePath = Path.Combine(
                                            Path.GetTempPath(),
                                            "SSILogFilePath.txt");
                while (true)
                {
                    if (!File.Exists(filePath))
                    {
                        break;               
                    }
                    reader = new StreamReader(File.Open(filePath, FileMode.Open));
                    break;
                }
                try
                {
                    var logPath = reader.ReadLine();
                    if (!Directory.Exists(logPath))
                        Directory.CreateDirectory(logPath);

                    return logPath;
                }
                finally
                {
                    if (reader != null)
                        reader.Dispose();
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs once per process before the type is first used, and replaces DriverLogFilePath only
        /// when it is empty.
        /// </summary>
        static DriverManager()
        {
            if (string.IsNullOrEmpty(DriverLogFilePath))
            {
                DriverLogFilePath = CreateLogFilePath();
            }
        }

        private static void LogMessage(string type, string message)
        {
            // Each entry is one line: a local timestamp to milliseconds, then the type, the class
            // name and the message separated by "| ", ending with the platform newline.
            var logmessage = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}| {2}| {3}{4}",
                                         DateTime.Now,
                                         type,
                                         ClassName,
                                         message,
                                         Environment.NewLine);
            Write(logmessage);
        }

        private static void Write(string message)
        {
            // Messages are dropped silently when no log directory exists, and write errors are
            // swallowed so logging never throws to the caller.
            if (string.IsNullOrEmpty(DriverLogFilePath) || !Directory.Exists(DriverLogFilePath))
                return;

            lock (_logLock)
            {
                try
                {
                    using (StreamWriter w = File.AppendText(LogFile))
                    {
                        w.Write(message);
                    }
                }
                catch (Exception)
                {                    
                }
            }
        }

        void InitializeLicensing()
        {
            // Runs only once per instance; with null details neither interface is created and
            // GetHostSerial falls back to "Unknown".
            if (_licensingv1 != null || _licensingv2 != null)
                return;

            if (this._isvDetails is TLSCredentials)
                _licensingv2 = LicensingFactory.CreateV2Licensing();
            else if (this._isvDetails != null)
                _licensingv1 = LicensingFactory.CreateV1Licensing();
        }

        public override String GetHostSerial()
        {
            //native brimeto solution to get the serial number/.
            InitializeLicensing();
            if (_licensingv1 != null)
                return _licensingv1.SerialNumber.Serial;
            if (_licensingv2 != null)
                return _licensingv2.SerialNumber.Serial;
            return "Unknown";
        }

        /// <summary>
        /// Sets the location where the feature settings are stored.
        /// </summary>
        /// <param name="storageLocation">The feature settings storage location</param>
        public void SetStorageLocation(string storageLocation)
        {
            _storageLocation = storageLocation;
        }

        protected override void RefreshLicense()
        {
            // Rebuilds License from the stored ISV details through the same path used for first
            // creation.
            License = CreateLicense(_isvDetails);
        }

        /// <summary>
        /// Combines the executing assembly's folder with the app domain's friendly name plus
        /// ".config"; for a domain named App.exe this gives App.exe.config beside the assembly.
        /// </summary>
        internal static string GetConfigFilePath()
        {
            var targetfileName = AppDomain.CurrentDomain.FriendlyName;
            return Path.Combine(Path.GetDirectoryName(
                new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), targetfileName + ".config");
        }

        internal IApplicationLicense CreateLicense(IIsvDetails isvDetailsToUse)
        {
            //legacy with the tls required for v2.
            TLSCredentials tlsCredentials = isvDetailsToUse as TLSCredentials;
            // Two cases return a NoLicenseLicense before licensing is touched: TLS credentials
            // without a BrimetoId, and non-TLS details whose ApplicationId LicenseChecker2
            // excludes.
            if (tlsCredentials != null)
            {
                if (string.IsNullOrEmpty(tlsCredentials.BrimetoId))
                {
                    return new NoLicenseLicense(isvDetailsToUse.ApplicationId, "F73D10BA-7866-4a45-8C8F-3211698003C6");
                }
            }
            else if (LicenseChecker2.IsExcluded(isvDetailsToUse.ApplicationId))
            {
                return new NoLicenseLicense(isvDetailsToUse.ApplicationId, "F73D10BA-7866-4a45-8C8F-3211698003C6");
            }
            InitializeLicensing(); //must check to see if we are a V1 or V2 license.

            TLSCredentials tlsToUse = isvDetailsToUse as TLSCredentials;
            //we have valid tls coming in use brimeto loigic from the start.
            if (tlsToUse != null)
            {
                // Each delegate logs in again with the BrimetoId before asking V2 licensing for
                // the group, the encrypted token or the last-modified value of the given product,
                // so no login result is kept between calls.
                return new LicenseCache(
                    () =>
                    {
                        return tlsToUse.BrimetoId;
                    },
                    (x) =>
                    {
                        return _licensingv2.GetLicenseGroup(_licensingv2.Login(tlsToUse.BrimetoId), x);
                    },
                    (x) =>
                    {
                        return _licensingv2.GetJWE(_licensingv2.Login(tlsToUse.BrimetoId), x);
                    },
                    (x) =>
                    {
                        return _licensingv2.GetLastModified(_licensingv2.Login(tlsToUse.BrimetoId), x);
                    },
                    tlsToUse.ApplicationId, _licensingv2.SerialNumber.Serial, _storageLocation);
            }
            else 
            {
                //no tls present.
                LicenseDocument licenseDocument;
                // LicenseException passes through unchanged, while any other failure while
                // building the document is rewrapped as a LicenseException with the same message,
                // so callers need to catch only one type.
                try
                {
                    licenseDocument = new LicenseDocument(new V1LicenseAdapter() { LicensingV1 = _licensingv1 });
                }
                catch(LicenseException)
                {
                    throw;
                }
                catch(Exception generror)
                {
                    throw new LicenseException(generror.Message);
                }
                return new ApplicationLicense(licenseDocument, isvDetailsToUse.ApplicationId, _licensingv1.SerialNumber.Serial);
            }
        }

        /// <summary>
        /// Exposes V1 licensing to LicenseDocument as a document processor: it loads the default
        /// license XML and checks its serial number against the host's, reporting every failure as
        /// LicenseException; LicensingV1 must be set before either method is called.
        /// </summary>
        private class V1LicenseAdapter : IDocumentProcessor
        {
            
            Brimeto.Licensing.V1.ILicensing _licensingv1;
            public Brimeto.Licensing.V1.ILicensing LicensingV1
            {
                set { _licensingv1 = value; }
                get { return _licensingv1; }
            }

            /// <summary>
            /// Adds a reason to the given prefix for known statuses; for example INVALID_SIGNATURE
            /// with "Serial number check Failed" gives "Serial number check Failed: Invalid
            /// Signature", and an unlisted status keeps only the prefix.
            /// </summary>
            private LicenseException ConvertError(Brimeto.Licensing.V1.Status status, string format)
            {
                switch (status)
                {
                    case Brimeto.Licensing.V1.Status.INVALID_ARGS:
                        return new LicenseException(string.Format("{0}: invalid args", format));
                    case Brimeto.Licensing.V1.Status.INVALID_LICENSE_FILE:
                        return new LicenseException(string.Format("{0}: License File Invalid", format));
                    case Brimeto.Licensing.V1.Status.INVALID_SERIALNUMBER:
                        return new LicenseException(string.Format("{0}: Invalid Serial Number", format));
                    case Brimeto.Licensing.V1.Status.INVALID_SIGNATURE:
                        return new LicenseException(string.Format("{0}: Invalid Signature", format));
                    case Brimeto.Licensing.V1.Status.LICENSE_FILE_NOT_FOUND:
                        return new LicenseException(string.Format("{0}: License File not found", format));
                    default:
                        return new LicenseException(format);
                }                
            }

            public void ValidateSerialNumber(System.Xml.XmlDocument licensedocument)
            {
                Brimeto.Licensing.V1.Status status = _licensingv1.SerialNumber.Status;
                if (status == Brimeto.Licensing.V1.Status.OK)
                {
                    var hostSerialNumber = _licensingv1.SerialNumber.Serial;
                    // The serial must be in a serialnumber element directly under the root, and it
                    // is compared with the host serial ignoring case, so abc123 and ABC123 match.
                    var serialNumberNode = licensedocument.DocumentElement.SelectSingleNode("serialnumber") as XmlElement;
                    //compare the serial number first
                    if (serialNumberNode == null)
                    {
                        throw new LicenseException("No serial number found in license file.");
                    }
                    if(!serialNumberNode.InnerText.Equals(hostSerialNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new LicenseException("Invalid serial number.");
                    }
                }
                else
                {
                    throw ConvertError(status,"Serial number check Failed");
                }
            }

            public XmlDocument LoadDefaultLicense()
            {
                var licenseDocument = new XmlDocument();
                var defaultLicenseStatus = _licensingv1.DefaultLicense.Status;
                // A non-OK status is converted before any parsing; malformed XML in an OK license
                // is reported as a corrupt license, with the XmlException kept as the inner
                // exception.
                if (defaultLicenseStatus == Brimeto.Licensing.V1.Status.OK)
                {
                    try
                    {                        
                        licenseDocument.LoadXml(_licensingv1.DefaultLicense.License);
                        return licenseDocument;
                    }
                    catch (XmlException xmlEx)
                    {
                            throw new LicenseException(
                                "License file corrupt.",
                                xmlEx);                        
                    }
                }
                else
                {                                        
                    throw ConvertError(defaultLicenseStatus, "License file load failed");
                }
            }
        }

        /// <summary>
        /// The arguments are expanded with string.Format, and the result is logged with type Info.
        /// </summary>
        public static void LogInfo(string format, params object[] args)
        {
            LogMessage("Info", string.Format(format, args));
        }

        public static void LogError(string format, params object[] args)
        {
            LogMessage("Error", string.Format(format, args));
        }
    }
}
