/*
 * Keeps one process-wide list of loggers, guarded by a single-slot semaphore, and sends each log
 * entry to every registered logger that accepts its level. Registering, removing and disposing
 * block the caller until the semaphore is free. Write and Flush instead queue their work on the
 * thread pool and return at once. As a result, entries can reach loggers after Write returns, and
 * separate calls have no guaranteed order relative to one another.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GARTEBEX.Core
{
    public static class LoggingManager
    {
        private static readonly List<ILogger> Loggers = new List<ILogger>();
        private static readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);

        public static void StartLogging(ILogger logger)
        {
            Semaphore.Wait();

            // Registering the same instance twice is ignored, so each logger receives each entry
            // only once.
            if (!Loggers.Contains(logger))
            {
                Loggers.Add(logger);
            }

            Semaphore.Release();
        }

        public static void StopLogging(ILogger logger)
        {
            Semaphore.Wait();

            // A logger that was never registered is neither disposed nor removed.
            if (Loggers.Contains(logger))
            {
                logger.Dispose();
                Loggers.Remove(logger);
            }

            Semaphore.Release();
        }

        public static void Dispose()
        {
            Semaphore.Wait();
            ListExtensions.ForEach(Loggers, x => x.Dispose());
            Loggers.Clear();
            Semaphore.Release();
        }

        public static void Write(LogLevel level, string tag, string message, Exception exception = null)
        {
            void Invoker(ILogger x)
            {
                // Skips this logger when its switch for the entry's level is off. A level value
                // outside the five defined members matches no condition and is written.
                if ((level == LogLevel.Error && !x.WriteError) ||
                    (level == LogLevel.Warning && !x.WriteWarning) ||
                    (level == LogLevel.Info && !x.WriteInfo) ||
                    (level == LogLevel.Debug && !x.WriteDebug) ||
                    (level == LogLevel.Trace && !x.WriteTrace))
                {
                    return;
                }

                x.Write(level, tag, message, exception);
            }

            Task.Run(async () =>
            {
                await Semaphore.WaitAsync();
                try
                {
                    ListExtensions.ForEach<ILogger>(Loggers, Invoker);
                }
                finally
                {
                    Semaphore.Release();
                }
            });
        }

        public static void Flush()
        {
            Task.Run(async () =>
            {
                await Semaphore.WaitAsync();
                try
                {
                    ListExtensions.ForEach(Loggers, x => x.Flush());
                }
                finally
                {
                    Semaphore.Release();
                }
            });
        }
    }
}
