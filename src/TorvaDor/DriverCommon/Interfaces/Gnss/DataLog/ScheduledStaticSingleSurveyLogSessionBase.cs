/*
 * Narrows the static single-session base to the scheduled variant by overriding
 * SurveyLogSessionType again. All other session behaviour comes from the base classes.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public abstract class ScheduledStaticSingleSurveyLogSessionBase : StaticSingleSurveyLogSessionBase, TorvaDor.Interfaces.Gnss.DataLog.IScheduledStaticSingleSurveyLogSession
    {
        public override TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType => TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType.ScheduledStaticSingle;
        protected ScheduledStaticSingleSurveyLogSessionBase()
        {
        }
    }
}
