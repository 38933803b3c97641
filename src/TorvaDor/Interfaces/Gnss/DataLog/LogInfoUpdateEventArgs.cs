using System;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Carries the information of one logging update.
    /// </summary>
    public class LogInfoUpdateEventArgs : EventArgs
    {
        public LogInfoUpdateEventArgs(ILogInfoContainer logInfoContainer)
        {
            LogInfoContainer = logInfoContainer;
        }

        public ILogInfoContainer LogInfoContainer { get; private set; }
    }
}
