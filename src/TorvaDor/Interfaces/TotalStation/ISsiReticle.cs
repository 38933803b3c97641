using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Brightness of the reticle.
    /// </summary>
    public interface ISsiReticle : ISsiInterface
    {
        int GetReticleBrightness();
        void SetReticleBrightness(int level);
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state);
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback);
        int EndGetReticleBrightness(IAsyncResult asyncResult);
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback, object state);
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback);
        void EndSetReticleBrightness(IAsyncResult asyncResult);
    }
}
