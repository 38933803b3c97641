using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections from a server over TCP.
    /// </summary>
    public interface ICorrectionDataSourceTCPSettings : ICorrectionDataSource
    {
        event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;
        string ServerAddress { get; set; }
        int ServerPort { get; set; }
    }
}
