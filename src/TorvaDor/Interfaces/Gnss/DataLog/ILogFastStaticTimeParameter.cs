namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Fast static occupation times with 4, 5 and 6 satellites, in seconds.
    /// </summary>
    public interface ILogFastStaticTimeParameter : ILogParameter
    {
        uint Time4SV { get; set; }
        uint Time5SV { get; set; }
        uint Time6SV { get; set; }
    }
}
