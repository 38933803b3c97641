using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections chosen by the hub service.
    /// </summary>
    public interface ICorrectionDataSourceBrimetoHubSettings : ICorrectionDataSource
    {
        event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;
        bool UseLocalSettings { get; set; }
        bool UseRTXFallBack { get; set; }
        bool UseSBAS { get; set; }
        bool UseSurveyMonitor { get; set; }
    }
}
