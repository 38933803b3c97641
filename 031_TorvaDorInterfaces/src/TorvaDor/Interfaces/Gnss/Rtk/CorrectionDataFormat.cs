namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Formats of correction data.
    /// </summary>
    public enum CorrectionDataFormat
    {

    }
}
