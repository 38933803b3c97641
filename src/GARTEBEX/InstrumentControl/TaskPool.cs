using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Runs work on the thread pool without waiting for it, as the units do for their disposal and
    /// for work that ends in a callback.
    /// </summary>
    internal static class TaskPool
    {
        public static Task Run(Action action)
        {
            return Task.Run(action);
        }
    }
}
