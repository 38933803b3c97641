namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Whether to log diagnostics and corrections, and the position interval in seconds.
    /// </summary>
    public interface ILogDiagnosticParameter : ILogParameter
    {
        bool Diagnostics { get; set; }
        bool Corrections { get; set; }
        double PositionInterval { get; set; }
    }
}
