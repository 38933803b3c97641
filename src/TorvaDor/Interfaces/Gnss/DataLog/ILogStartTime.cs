using System;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// When logging started.
    /// </summary>
    public interface ILogStartTime : ILogInfo
    {
        DateTime StartTime { get; }
    }
}
