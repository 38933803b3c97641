namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Kinds of logging sessions.
    /// </summary>
    public enum SurveyLogSessionType
    {
        StaticSingle,
        ScheduledStaticSingle,
        FastStatic,
        RealtimeLogging
    }
}
