namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SurveyLogSessionTypeProxy
    {
        SurveyLogSessionType_FastStatic,
        SurveyLogSessionType_ScheduledStaticSingle,
        SurveyLogSessionType_FastStaticOnController,
        SurveyLogSessionType_StaticSingle,
        SurveyLogSessionType_StaticSingleOnController,
        SurveyLogSessionType_Check,
        SurveyLogSessionType_Continue
    }
}
