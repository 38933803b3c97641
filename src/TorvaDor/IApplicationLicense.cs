namespace TorvaDor
{
    /// <summary>
    /// The licence of the application using the drivers; drivers ask it whether they may run.
    /// </summary>
    public interface IApplicationLicense
    {
        string ApplicationId { get; }

        string HostSerialNumber { get; }

        LicenseType Type { get; }

        bool IsSensorDriverAllowed(string sensorModel);
    }
}
