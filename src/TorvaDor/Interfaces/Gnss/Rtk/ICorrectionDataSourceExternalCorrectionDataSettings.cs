namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections fed in by the application.
    /// </summary>
    public interface ICorrectionDataSourceExternalCorrectionDataSettings : ICorrectionDataSourceAdvanced
    {
    }
}
