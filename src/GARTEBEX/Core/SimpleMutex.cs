using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GARTEBEX.Core
{
    public static class SimpleMutex
    {
        private static readonly Dictionary<string, SemaphoreSlim> Mutexs = new Dictionary<string, SemaphoreSlim>();

        private static readonly Dictionary<string, int> MutexRequested = new Dictionary<string, int>();

        /// <summary>
        /// False for a key never waited on; true only while some caller is still inside a wait.
        /// </summary>
        public static bool IsWaitAvailable(string key)
        {
            if (!Mutexs.ContainsKey(key)) return false;
            return MutexRequested[key] > 0;
        }

        public static async Task WaitAsync(string key)
        {
            await Request(key).WaitAsync();
            Served(key);
        }

        public static async Task<bool> WaitAsync(string key, int millisecondsTimeout)
        {
            // False when the timeout passes without taking the lock; the counter is
            // decremented either way.
            var ret = await Request(key).WaitAsync(millisecondsTimeout);
            Served(key);
            return ret;
        }

        public static void Wait(string key)
        {
            Request(key).Wait();
            Served(key);
        }

        public static bool Wait(string key, int millisecondsTimeout)
        {
            var ret = Request(key).Wait(millisecondsTimeout);
            Served(key);
            return ret;
        }

        /// <summary>
        /// Counts a waiter on the key's semaphore and returns it; both dictionaries gain the key
        /// together, under the same lock that counts the waiter.
        /// </summary>
        private static SemaphoreSlim Request(string key)
        {
            lock (Mutexs)
            {
                if (!Mutexs.ContainsKey(key))
                {
                    Mutexs.Add(key, new SemaphoreSlim(1, 1));
                    MutexRequested.Add(key, 0);
                }

                MutexRequested[key]++;
                return Mutexs[key];
            }
        }

        /// <summary>
        /// Uncounts a waiter whose wait has ended; a key removed meanwhile has no counter left.
        /// </summary>
        private static void Served(string key)
        {
            lock (Mutexs)
            {
                if (MutexRequested.ContainsKey(key)) MutexRequested[key]--;
            }
        }

        public static bool Release(string key, int delay = 0)
        {
            var res = false;
            SemaphoreSlim semaphore = null;
            lock (Mutexs)
            {
                if (Mutexs.ContainsKey(key)) semaphore = Mutexs[key];
            }

            try
            {
                // The result is true only when the key exists and its lock is currently held
                // (count 0).
                if (semaphore != null) res = semaphore.CurrentCount < 1;
            }
            catch
            {
                /* ignored */
            }

            if (delay <= 0)
            {
                if (semaphore == null) return res;
                try
                {
                    // Releasing only while held keeps the count at its maximum of 1. The waiter
                    // counter is left to the waiters, so Remove sees those still blocked.
                    if (semaphore.CurrentCount < 1) semaphore.Release();
                }
                catch
                {
                    /* ignored */
                }
            }
            else
            {
                // Runs the undelayed release in the background after delay milliseconds and
                // returns true at once, whether or not the lock is held; the later result is
                // discarded.
                Task.Run(async () =>
                {
                    await Task.Delay(delay);
                    Release(key);
                });
                res = true;
            }

            return res;
        }

        public static void Remove(string key)
        {
            lock (Mutexs)
            {
                // The holder is released before the entry is dropped; a later wait on this key
                // creates a fresh semaphore. The entry is kept while callers are still waiting.
                if (!Mutexs.ContainsKey(key)) return;
                var waiting = MutexRequested[key] > 0;
                Release(key);
                if (waiting) return;
                Mutexs.Remove(key);
                MutexRequested.Remove(key);
            }
        }
    }
}
