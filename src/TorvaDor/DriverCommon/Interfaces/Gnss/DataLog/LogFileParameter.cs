/*
 * Holds the target path and the file name for a logging request as two separate mutable strings,
 * tagged with the LogFile parameter kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogFileParameter : ILogFileParameter
    {
        #region members
        private string _filePath;
        private string _fileName;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogFile;
            }
        }

        public virtual string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                this._filePath = value;
            }
        }

        public virtual string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                this._fileName = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// Both strings start null. They are never combined or checked here, so whatever callers
        /// assign is returned unchanged.
        /// </summary>
        public LogFileParameter() { }
        #endregion // ctors
    }
}
