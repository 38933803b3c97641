namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections by dial-in over an external GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMExternalSettings : ICorrectionDataSourceGSMBaseSettings
    {
        string HangUpCommand { get; set; }
    }
}
