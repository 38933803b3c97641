namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections by dial-in over the receiver's GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMInternalSettings : ICorrectionDataSourceGSMBaseSettings
    {
    }
}
