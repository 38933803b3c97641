/*
 * Defines a disposable log sink that reports a switch for each level, accepts tagged entries with
 * an optional exception, and can be flushed.
 */
using System;
namespace GARTEBEX.Core
{
    public interface ILogger : IDisposable
    {
        bool WriteError { get; }
        bool WriteWarning { get; }
        bool WriteInfo { get; }
        bool WriteDebug { get; }
        bool WriteTrace { get; }

        void Write(LogLevel level, string tag, string message, Exception exception = null);
        void Flush();
    }
}
