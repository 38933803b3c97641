using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl
{
    internal static class TaskExtensions
    {
        /// <summary>
        /// Waits while the condition holds, for at most timeout ms (5000 by default, the state
        /// change timeout). onTimeout runs when the time ran out, onCompleted when the condition
        /// ended first.
        /// </summary>
        public static async Task WaitInTimeout(this Func<bool> condition, int timeout = BrimetoDriver.StateChangeTimeout,
            Action onTimeout = null, Action onCompleted = null)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeout);

            while (condition())
            {
                if (DateTime.UtcNow >= end)
                {
                    onTimeout?.Invoke();
                    return;
                }

                await Task.Delay(10);
            }

            onCompleted?.Invoke();
        }
    }
}
