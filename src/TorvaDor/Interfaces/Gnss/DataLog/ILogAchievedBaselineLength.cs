namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Baseline length reached so far.
    /// </summary>
    public interface ILogAchievedBaselineLength : ILogInfo
    {
        double BaselineLength { get; }
    }
}
