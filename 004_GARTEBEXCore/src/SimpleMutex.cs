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
            // Both dictionaries gain the key together, under the same lock.
            lock (Mutexs)
            {
                if (!Mutexs.ContainsKey(key))
                {
                    Mutexs.Add(key, new SemaphoreSlim(1, 1));
                    MutexRequested.Add(key, 0);
                }
            }

            if (Mutexs.ContainsKey(key))
            {
                MutexRequested[key]++;
                await Mutexs[key].WaitAsync();
                MutexRequested[key]--;
            }
        }

        public static async Task<bool> WaitAsync(string key, int millisecondsTimeout)
        {
            lock (Mutexs)
            {
                if (!Mutexs.ContainsKey(key))
                {
                    Mutexs.Add(key, new SemaphoreSlim(1, 1));
                    MutexRequested.Add(key, 0);
                }
            }

            if (Mutexs.ContainsKey(key))
            {
                MutexRequested[key]++;
                // False when the timeout passes without taking the lock; the counter is
                // decremented either way.
                var ret = await Mutexs[key].WaitAsync(millisecondsTimeout);
                MutexRequested[key]--;
                return ret;
            }

            return false;
        }

        public static void Wait(string key)
        {
            lock (Mutexs)
            {
                if (!Mutexs.ContainsKey(key))
                {
                    Mutexs.Add(key, new SemaphoreSlim(1, 1));
                    MutexRequested.Add(key, 0);
                }
            }

            if (Mutexs.ContainsKey(key))
            {
                MutexRequested[key]++;
                Mutexs[key].Wait();
                MutexRequested[key]--;
            }
        }

        public static bool Wait(string key, int millisecondsTimeout)
        {
            lock (Mutexs)
            {
                if (!Mutexs.ContainsKey(key))
                {
                    Mutexs.Add(key, new SemaphoreSlim(1, 1));
                    MutexRequested.Add(key, 0);
                }
            }

            if (Mutexs.ContainsKey(key))
            {
                MutexRequested[key]++;
                var ret = Mutexs[key].Wait(millisecondsTimeout);
                MutexRequested[key]--;
                return ret;
            }

            return false;
        }

        public static bool Release(string key, int delay = 0)
        {
            var res = false;
            try
            {
                // The result is true only when the key exists and its lock is currently held
                // (count 0).
                if (Mutexs.ContainsKey(key)) res = Mutexs[key].CurrentCount < 1;
            }
            catch
            {
                /* ignored */
            }

            if (delay <= 0)
            {
                if (!Mutexs.ContainsKey(key)) return res;
                try
                {
                    // Releasing only while held keeps the count at its maximum of 1.
                    if (Mutexs[key].CurrentCount < 1) Mutexs[key].Release();
                }
                catch
                {
                    /* ignored */
                }

                if (!MutexRequested.ContainsKey(key)) return res;
                MutexRequested[key]--;
                // The waiter counter never goes below zero.
                if (MutexRequested[key] < 0) MutexRequested[key] = 0;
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
            if (!Mutexs.ContainsKey(key)) return;
            lock (Mutexs)
            {
                // The holder is released before the entry is dropped; a later wait on this key
                // creates a fresh semaphore.
                Release(key);
                Mutexs.Remove(key);
                MutexRequested.Remove(key);
            }
        }
    }
}
