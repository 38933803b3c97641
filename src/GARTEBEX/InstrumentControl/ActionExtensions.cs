using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl
{
    internal static class ActionExtensions
    {
        /// <summary>
        /// Starts every listener with the value on the thread pool and returns without waiting for
        /// them, so a listener may register or unregister listeners itself.
        /// </summary>
        public static void ParallelForEach<T>(this IEnumerable<Action<T>> actions, T value)
        {
            foreach (var action in actions.ToArray())
            {
                Task.Run(() => action?.Invoke(value));
            }
        }
    }
}
