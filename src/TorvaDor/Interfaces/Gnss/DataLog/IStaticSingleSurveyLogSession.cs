namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A single static logging session.
    /// </summary>
    public interface IStaticSingleSurveyLogSession : ISurveyLogSession
    {
    }
}
