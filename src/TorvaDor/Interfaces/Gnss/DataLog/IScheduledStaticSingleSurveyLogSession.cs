namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A single static logging session started at a set time.
    /// </summary>
    public interface IScheduledStaticSingleSurveyLogSession : IStaticSingleSurveyLogSession
    {
    }
}
