namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SurveyMotionStateProxy
    {
        SurveyMotionState_Roving,
        SurveyMotionState_Static,
        SurveyMotionState_FastStatic,
        SurveyMotionState_ForceRoving,
        SurveyMotionState_Undefined,
        SurveyMotionState_StaticKBI
    }
}
