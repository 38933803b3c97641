namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SurveyModeProxy
    {
        SurveyMode_NoSurvey,
        SurveyMode_Manual,
        SurveyMode_Auto,
        SurveyMode_Scheduled
    }
}
