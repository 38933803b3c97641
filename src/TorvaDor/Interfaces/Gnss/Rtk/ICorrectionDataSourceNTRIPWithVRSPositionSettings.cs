namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// NTRIP corrections for a virtual reference station at a given position.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPWithVRSPositionSettings : ICorrectionDataSourceNTRIPSettings
    {
        Coordinates Coordinates { get; set; }
    }
}
