namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A parameter of a logging session.
    /// </summary>
    public interface ILogParameter
    {
        LogParameterType LogParameterType { get; }
    }
}
