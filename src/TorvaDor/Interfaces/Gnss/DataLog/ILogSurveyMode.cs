namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The survey mode logged with.
    /// </summary>
    public interface ILogSurveyMode : ILogInfo
    {
        SurveyMode SurveyMode { get; }
    }
}
