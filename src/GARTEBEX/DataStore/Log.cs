/*
 * Forwards log messages to LoggingManager, adding one fixed source tag to each.
 */
namespace GARTEBEX.DataStore
{
    using System;
    using GARTEBEX.Core;

    internal static class Log
    {
        /// <summary>
        /// Level, message and optional exception are passed through as given.
        /// </summary>
        public static void Write(LogLevel level, string message, Exception exception = null)
        {
            LoggingManager.Write(level, "[SYS  ]", message, exception);
        }
    }
}
