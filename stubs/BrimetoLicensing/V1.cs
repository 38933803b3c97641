// Stand-in for the V1 part of the maker's licensing library: it reads the host name as the
// serial number and holds no licence file.
using System;

namespace Brimeto.Licensing.V1
{
    public enum Status
    {
        OK,
        INVALID_ARGS,
        INVALID_LICENSE_FILE,
        INVALID_SERIALNUMBER,
        INVALID_SIGNATURE,
        LICENSE_FILE_NOT_FOUND
    }

    public class SerialNumber
    {
        public string Serial { get; internal set; }
        public Status Status { get; internal set; }
    }

    public class DefaultLicense
    {
        public string License { get; internal set; }
        public Status Status { get; internal set; }
    }

    public interface ILicensing
    {
        SerialNumber SerialNumber { get; }
        DefaultLicense DefaultLicense { get; }
    }

    internal class HostLicensing : ILicensing
    {
        public SerialNumber SerialNumber
        {
            get { return new SerialNumber { Serial = Environment.MachineName, Status = Status.OK }; }
        }

        public DefaultLicense DefaultLicense
        {
            get { return new DefaultLicense { Status = Status.LICENSE_FILE_NOT_FOUND }; }
        }
    }
}
