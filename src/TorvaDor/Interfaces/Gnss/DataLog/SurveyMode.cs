namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// How a survey is started.
    /// </summary>
    public enum SurveyMode
    {
        NoSurvey,
        Manual,
        Auto,
        Scheduled
    }
}
