/*
 * Wraps a one-slot SemaphoreSlim as a lock usable from both synchronous and async code, tagged
 * with an identifier string used for equality and debug logging. Each wait method raises a counter
 * of pending waiters for the duration of its wait. Release frees the slot only while it is held,
 * so extra calls change nothing. Disposal runs in a background task that polls until the lock is
 * free, then disposes the semaphore and clears the field, after which waits return without locking
 * and timed waits report false.
 */
namespace GARTEBEX.Core
{
    using System.Threading;
    using System.Threading.Tasks;

    public sealed class SingleMutexHandle : System.IDisposable
    {
        private SemaphoreSlim _semaphore;
        /// <summary>
        /// Raised on entry to each wait method and lowered on exit, then lowered again by Release
        /// when it frees the slot, clamped at zero.
        /// </summary>
        private int _available;

        public bool IsWaitAvailable => _available > 0;
        public bool IsLocked => _semaphore != null && _semaphore.CurrentCount < 1;
        public string Guid { get; }

        public SingleMutexHandle()
            : this(Misc.CreateGuid())
        {
        }

        public SingleMutexHandle(string guid)
        {
            _semaphore = new SemaphoreSlim(1, 1);
            Guid = guid;
        }

        /// <summary>
        /// Finalization passes false, which skips all cleanup, so only an explicit Dispose frees
        /// the semaphore.
        /// </summary>
        ~SingleMutexHandle()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The task is not awaited, so Dispose returns before the semaphore is actually
                // disposed.
                Task.Run(async () =>
                {
                    var iteration = 0;
                    while(IsLocked)
                    {
                        await Task.Delay(10);
                        ++iteration;

                        if (iteration > 500)
                        {
                            // 500 iterations of 10ms = 5000ms
                            // This means that we force released the SemaphoreSlim after a delay of 5s without being released.
                            _semaphore.Release();
                        }
                    }

                    _semaphore?.Dispose();
                    // A null field makes later waits skip locking and makes Release return at
                    // once.
                    _semaphore = null;
                });
            }
        }

        public async Task WaitAsync(string caller = "")
        {
            // Raised before blocking so IsWaitAvailable reflects callers still waiting.
            ++_available;

            try
            {
                if (_semaphore != null)
                {
                    await _semaphore.WaitAsync();

                    if (!string.IsNullOrEmpty(caller))
                        LoggingManager.Write(LogLevel.Debug, "[MUTEX]", "> lock(" + Guid + ") in " + caller);
                }
            }
            finally
            {
                --_available;
            }
        }

        public async Task<bool> WaitAsync(int millisecondsTimeout, string caller = "")
        {
            ++_available;

            try
            {
                if (_semaphore != null)
                {
                    if (await _semaphore.WaitAsync(millisecondsTimeout))
                    {
                        if (!string.IsNullOrEmpty(caller))
                            LoggingManager.Write(LogLevel.Debug, "[MUTEX]", "> lock(" + Guid + ") in " + caller);
                        return true;
                    }
                }
            }
            finally
            {
                --_available;
            }
            // Reached on timeout or when the semaphore has already been disposed.
            return false;
        }

        public void Wait(string caller = "")
        {
            ++_available;

            try
            {
                if (_semaphore != null)
                {
                    _semaphore.Wait();

                    if (!string.IsNullOrEmpty(caller))
                        LoggingManager.Write(LogLevel.Debug, "[MUTEX]", "> lock(" + Guid + ") in " + caller);
                }
            }
            finally
            {
                --_available;
            }
        }

        public bool Wait(int millisecondsTimeout, string caller = "")
        {
            // Every timed synchronous wait is preceded by a fixed 1 ms blocking delay.
            Task.Delay(1).Wait();

            ++_available;

            try
            {
                if (_semaphore != null && _semaphore.Wait(millisecondsTimeout))
                {
                    if (!string.IsNullOrEmpty(caller))
                        LoggingManager.Write(LogLevel.Debug, "[MUTEX]", "> lock(" + Guid + ") in " + caller);

                    return true;
                }
            }
            finally
            {
                --_available;
            }
            return false;
        }

        public void Release(System.Action onReleased = null, string caller = "")
        {
            if (_semaphore == null)
                return;

            // Any exception here, including one thrown by the callback, is swallowed.
            try
            {
                var previousCount = _semaphore.CurrentCount;
                // Releasing only when the count is below 1 keeps the semaphore from going past its
                // maximum of one.
                if (_semaphore.CurrentCount < 1)
                {
                    if (!string.IsNullOrEmpty(caller))
                        LoggingManager.Write(LogLevel.Debug, "[MUTEX]", "< release(" + Guid + ") in " + caller);
                    _semaphore.Release();
                }

                // A changed count shows this call freed the slot; only then does the callback run
                // and the counter drop.
                if (_semaphore.CurrentCount != previousCount)
                {
                    onReleased?.Invoke();

                    --_available;

                    if (_available < 0)
                        _available = 0;
                }
            }
            catch
            {
            }
        }

        public override bool Equals(object obj)
        {
            // Handles are equal when their identifier strings match, whatever the state of their
            // semaphores.
            return obj is SingleMutexHandle s && s.Guid == Guid;
        }
    }
}
