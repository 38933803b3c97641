namespace GARTEBEX.Core
{
    /// <summary>
    /// Lower values are more severe, starting from Error at zero.
    /// </summary>
    public enum LogLevel
    {
        Error = 0,
        Warning = 1,
        Info = 2,
        Debug = 3,
        Trace = 4
    }
}
