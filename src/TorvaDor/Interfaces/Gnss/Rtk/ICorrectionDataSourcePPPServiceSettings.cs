namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections from a precise point positioning service.
    /// </summary>
    public interface ICorrectionDataSourcePPPServiceSettings : ICorrectionDataSource
    {
        string Name { get; set; }
    }
}
