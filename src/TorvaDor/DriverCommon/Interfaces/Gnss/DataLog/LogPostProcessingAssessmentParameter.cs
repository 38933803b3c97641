/*
 * Holds the base information for a post-processing assessment logging request in one mutable
 * property, tagged with the LogPPA parameter kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPostProcessingAssessmentParameter : ILogPostProcessingAssessmentParameter
    {
        #region members
        private PostProcessingBaseInfo _postProcessingBaseInfo;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogPPA;
            }
        }
        public virtual PostProcessingBaseInfo BaseInfo
        {
            get
            {
                return _postProcessingBaseInfo;
            }
            set
            {
                _postProcessingBaseInfo = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// BaseInfo starts at the default value of its type and keeps whatever is assigned, without
        /// checks.
        /// </summary>
        public LogPostProcessingAssessmentParameter()
        { }
        #endregion // ctors
    }
}
