namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A source of correction data.
    /// </summary>
    public interface ICorrectionDataSource
    {
        CorrectionDataSourceType Type { get; }
    }
}
