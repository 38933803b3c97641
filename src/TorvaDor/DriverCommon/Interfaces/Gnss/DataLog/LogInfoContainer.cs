/*
 * Answers queries over a set of log info values by their runtime type. Each call filters the
 * stored sequence with OfType, then either reports whether any match exists or returns the first
 * match.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogInfoContainer : ILogInfoContainer
    {
        #region members
        private readonly IEnumerable<ILogInfo> _logInfos;
        #endregion // members
        #region public API
        public bool HasLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            // Matching uses TLogInfo alone. The loggingInfoType argument is never read and only
            // lets the compiler infer the type parameter.
            return (_logInfos.OfType<TLogInfo>().Any());
        }

        public TLogInfo GetLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            foreach (var logInfo in _logInfos.OfType<TLogInfo>())
            {
                return logInfo;
            }
            // Reached when no element is of type TLogInfo, so the result is default(TLogInfo),
            // which is null for an interface or class type.
            return default(TLogInfo);
        }
        #endregion // public API

        #region ctors
        public LogInfoContainer(IEnumerable<ILogInfo> logInfos)
        {
            // The sequence is kept by reference and enumerated afresh on each call, so later
            // changes to it show up. A null sequence makes both lookups throw.
            _logInfos = logInfos;
        }
        #endregion // ctors
    }
}
