using System;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// When to start logging.
    /// </summary>
    public interface ILogStartTimeParameter : ILogParameter
    {
        DateTime StartTime { get; set; }
    }
}
