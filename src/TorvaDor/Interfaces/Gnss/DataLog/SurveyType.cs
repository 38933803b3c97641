namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Type of survey logged.
    /// </summary>
    public enum SurveyType
    {

    }
}
