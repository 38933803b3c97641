namespace TorvaDor.Interfaces.StartupConfiguration
{
    /// <summary>
    /// The mode a sensor starts in.
    /// </summary>
    public enum StartupMode
    {
        NotSupported,
        Survey,
        MachineControl,
        Monitoring,
        RemoteAccess,
        AutoStart,
        AutoLevel,
        Connect
    }
}
