// Stand-in for the V2 part of the maker's licensing library: there is no licence server, so every
// login is refused and no licence group is ever handed out.
using System;
using System.Collections.Generic;
using Licensing;

namespace Brimeto.Licensing.V2
{
    public class SerialNumber
    {
        public string Serial { get; internal set; }
    }

    public interface ILicenseFeature
    {
        string GetDataField(string name);
    }

    public interface ILicense
    {
        ILicenseFeature GetLicenseFeature(string name);
    }

    public interface ILicenseGroup
    {
        bool HasExpired { get; }
        IEnumerable<ILicense> Licenses { get; }
    }

    public interface ILicensing
    {
        SerialNumber SerialNumber { get; }
        string Login(string brimetoId);
        ILicenseGroup GetLicenseGroup(string session, string applicationId);
        string GetJWE(string session, string nonce);
        long GetLastModified(string session, string applicationId);
    }

    internal class HostLicensing : ILicensing
    {
        public SerialNumber SerialNumber
        {
            get { return new SerialNumber { Serial = Environment.MachineName }; }
        }

        public string Login(string brimetoId)
        {
            throw new LicenseException("Login refused: no licence server.");
        }

        public ILicenseGroup GetLicenseGroup(string session, string applicationId)
        {
            throw new LicenseException("Not logged in.");
        }

        public string GetJWE(string session, string nonce)
        {
            throw new LicenseException("Not logged in.");
        }

        public long GetLastModified(string session, string applicationId)
        {
            throw new LicenseException("Not logged in.");
        }
    }
}
