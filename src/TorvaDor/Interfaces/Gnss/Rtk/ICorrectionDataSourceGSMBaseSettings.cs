using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections by GSM dial-in.
    /// </summary>
    public interface ICorrectionDataSourceGSMBaseSettings : ICorrectionDataSourceAdvanced
    {
        event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged;
        string DialInitCommand { get; set; }
        string DialCommand { get; set; }
        string DialInNumber { get; set; }
    }
}
