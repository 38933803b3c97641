namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A base station that sends corrections.
    /// </summary>
    public interface ICorrectionDataSourceBaseSettings : ICorrectionDataSource
    {
        Coordinates Coordinates { get; set; }
        string Name { get; set; }
        string Code { get; set; }
        short StationIndex { get; set; }
    }
}
