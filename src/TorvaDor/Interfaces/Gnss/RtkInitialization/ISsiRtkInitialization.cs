using System;

namespace TorvaDor.Interfaces.Gnss.RtkInitialization
{
    /// <summary>
    /// Resets the RTK initialization.
    /// </summary>
    public interface ISsiRtkInitialization : ISsiInterface
    {
        void Reset();
        IAsyncResult BeginReset(AsyncCallback callback, object state);
        IAsyncResult BeginReset(AsyncCallback callback);
        void EndReset(IAsyncResult asyncResult);
    }
}
