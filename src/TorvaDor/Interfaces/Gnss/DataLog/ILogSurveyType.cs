namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The type of survey logged.
    /// </summary>
    public interface ILogSurveyType : ILogInfo
    {
        SurveyType SurveyType { get; }
    }
}
