namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The motion state of the survey.
    /// </summary>
    public interface ILogSurveyMotionState : ILogInfo
    {
        SurveyMotionState SurveyMotionState { get; }
    }
}
