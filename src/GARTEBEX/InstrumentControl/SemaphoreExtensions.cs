using GARTEBEX.Core;

namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Takes and releases the SimpleMutex of a key, such as a controller Id. A wait gives up after
    /// BrimetoDriver.ConnectionChangeTimeout and returns false, unless it is asked to wait for as
    /// long as it takes.
    /// </summary>
    internal static class SemaphoreExtensions
    {
        public static bool Wait(this string key, bool infinite = false)
        {
            if (infinite)
            {
                SimpleMutex.Wait(key);
                return true;
            }

            return SimpleMutex.Wait(key, BrimetoDriver.ConnectionChangeTimeout);
        }

        public static bool Release(this string key, int delay = 0)
        {
            return SimpleMutex.Release(key, delay);
        }
    }
}
