/*
 * Wraps a receiver file description as a logging info value, tagged with the LogFileInfo kind so a
 * log info container can return it by type.
 */
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogFileInfo : ILogFileInfo
    {
        #region members
        private IReceiverFileInfo _fileInfo;

        public IReceiverFileInfo ReceiverFileInfo
        {
            get { return this._fileInfo; }
            private set { this._fileInfo = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.LogFileInfo;
            }
        }
        #endregion // members

        #region ctors
        public LogFileInfo(IReceiverFileInfo receiverFileInfo)
        {
            // The given reference is stored as is with no null check, so a null argument gives an
            // info whose ReceiverFileInfo is null.
            ReceiverFileInfo = receiverFileInfo;
        }
        #endregion // ctors
    }
}
