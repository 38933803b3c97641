/*
 * Fixes the session type to StaticSingle. ScheduledStaticSingleSurveyLogSessionBase overrides it
 * again for the scheduled variant.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public abstract class StaticSingleSurveyLogSessionBase : SurveyLogSessionBase, TorvaDor.Interfaces.Gnss.DataLog.IStaticSingleSurveyLogSession
    {
        public override TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType => TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType.StaticSingle;
        protected StaticSingleSurveyLogSessionBase()
        {
        }
    }
}
