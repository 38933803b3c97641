namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// State of an RTK survey.
    /// </summary>
    public enum SurveyState
    {
        Undefined
    }
}
