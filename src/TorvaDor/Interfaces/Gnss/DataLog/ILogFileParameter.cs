namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The file to log to.
    /// </summary>
    public interface ILogFileParameter : ILogParameter
    {
        string FilePath { get; set; }
        string FileName { get; set; }
    }
}
