namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Fast static occupation times needed with 4, 5 and 6 satellites, in seconds.
    /// </summary>
    public interface ILogTimeFastStatic : ILogInfo
    {
        uint Time4SV { get; }
        uint Time5SV { get; }
        uint Time6SV { get; }
    }
}
