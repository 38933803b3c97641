namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Motion state of a survey.
    /// </summary>
    public enum SurveyMotionState
    {
        SurveyStateUndefined,
        SurveyStateDynamic,
        SurveyStateStatic,
        SurveyStateFastStatic,
        SurveyStateForceRoving,
        SurveyStateStaticKBI
    }
}
