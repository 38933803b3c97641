namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections straight from a server address.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPSettings : ICorrectionDataSourceTCPSettings, ICorrectionDataSourceAdvanced
    {
    }
}
